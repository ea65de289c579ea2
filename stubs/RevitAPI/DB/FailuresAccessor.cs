// Stand-in for the Revit API (Autodesk.Revit.DB.FailuresAccessor): what a failures preprocessor is given; never made here (nothing posts failures), so its members only compile.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FailuresAccessor
    {
        private FailuresAccessor() { }

        public string GetTransactionName() => default;
        public IList<FailureMessageAccessor> GetFailureMessages() => default;
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => default;
        public void DeleteWarning(FailureMessageAccessor failure) { }
        public void ResolveFailure(FailureMessageAccessor failure) { }
    }
}
