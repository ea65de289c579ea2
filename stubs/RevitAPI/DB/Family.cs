// Stand-in for the Revit API (Autodesk.Revit.DB.Family): a loadable family; its symbols are the FamilySymbols made for it.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Family : Element
    {
        /// <summary>The category given to Document.Add (Generic Model for LoadFamily).</summary>
        public Category FamilyCategory => Category;

        public ISet<ElementId> GetFamilySymbolIds() =>
            new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(s => s.Family == this).Select(s => s.Id));
    }
}
