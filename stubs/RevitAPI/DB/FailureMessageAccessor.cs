// Stand-in for the Revit API (Autodesk.Revit.DB.FailureMessageAccessor): read access to one posted failure; never made here, so its members only compile.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FailureMessageAccessor
    {
        private FailureMessageAccessor() { }
        public FailureSeverity GetSeverity() => default;
        public FailureDefinitionId GetFailureDefinitionId() => default;
        public ICollection<ElementId> GetFailingElementIds() => default;
    }
}
