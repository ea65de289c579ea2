using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.Common.Filtering.Interfaces;

namespace EvdaNex.BimCore.Filtering
{
    /// <summary>
    /// Passes an element that any of its filter groups passes (every element when it has none).
    /// </summary>
    public class MultiCompositeElementFilter : IMultiCompositionFilter<Element>
    {
        public List<ICompositionFilter<Element>> Filters { get; } = new List<ICompositionFilter<Element>>();

        public bool Belongs(Element item) => Filters.Count == 0 || Filters.Any(x => x.Belongs(item));
    }
}
