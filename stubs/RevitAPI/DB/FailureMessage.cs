// Stand-in for the Revit API (Autodesk.Revit.DB.FailureMessage): a failure to post with Document.PostFailure.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FailureMessage
    {
        private readonly FailureDefinitionId _id;
        private string _description = "";
        internal readonly List<ElementId> FailingElementIds = new List<ElementId>();
        internal readonly List<FailureResolutionType> Attempts = new List<FailureResolutionType>();

        public FailureMessage(FailureDefinitionId id)
        {
            _id = id;
            Severity = id == BuiltInFailures.CutFailures.CannotCutJoinedElement ? FailureSeverity.Error : FailureSeverity.Warning;
        }

        /// <summary>Stand-in set-up: Error for CannotCutJoinedElement, Warning for any other id unless set.</summary>
        public FailureSeverity Severity { get; set; }

        public FailureDefinitionId GetFailureDefinitionId() => _id;
        public string GetDescriptionText() => _description;

        public FailureMessage SetDescriptionText(string description)
        {
            _description = description;
            return this;
        }

        public FailureMessage SetFailingElements(ICollection<ElementId> idsToMark)
        {
            FailingElementIds.AddRange(idsToMark);
            return this;
        }
    }
}
