using Autodesk.Revit.DB;
using EvdaNex.Common.Filtering.Interfaces;

namespace EvdaNex.BimCore.Filtering.ElementFilters
{
    public class IsAssemblyInstance : IFilter<Element>
    {
        public bool Belongs(Element item) => item is AssemblyInstance;
    }
}
