// Stand-in for the Revit API (Autodesk.Revit.DB.FailureMessageAccessor): read access to one posted failure.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FailureMessageAccessor
    {
        internal readonly FailureMessage Message;
        internal FailureMessageAccessor(FailureMessage message) => Message = message;
        public FailureSeverity GetSeverity() => Message.Severity;
        public FailureDefinitionId GetFailureDefinitionId() => Message.GetFailureDefinitionId();
        public ICollection<ElementId> GetFailingElementIds() => new List<ElementId>(Message.FailingElementIds);
        public string GetDescriptionText() => Message.GetDescriptionText();
    }
}
