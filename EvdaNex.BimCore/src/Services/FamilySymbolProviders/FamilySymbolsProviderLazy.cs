using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.BimCore.Services.FamilySymbolProviders
{
    /// <summary>
    /// The family's types, read from the document only when enumerated; none for a null family.
    /// </summary>
    public class FamilySymbolsProviderLazy : IValueProvider<Family, IEnumerable<FamilySymbol>>
    {
        public IEnumerable<FamilySymbol> Provide(Family item)
            => item?.GetFamilySymbolIds().Select(x => item.Document.GetElement(x)).OfType<FamilySymbol>()
               ?? Enumerable.Empty<FamilySymbol>();
    }
}
