// Stand-in for the Revit API (Autodesk.Revit.DB.FailuresAccessor): the failures posted in a transaction, given to its preprocessor.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FailuresAccessor
    {
        private readonly string _transactionName;
        internal readonly List<FailureMessage> Pending;

        internal FailuresAccessor(List<FailureMessage> failures, string transactionName)
        {
            Pending = failures;
            _transactionName = transactionName;
        }

        public string GetTransactionName() => _transactionName;
        public IList<FailureMessageAccessor> GetFailureMessages() => Pending.Select(m => new FailureMessageAccessor(m)).ToList();
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => failure.Message.Attempts.ToList();
        public void DeleteWarning(FailureMessageAccessor failure) => Pending.Remove(failure.Message);

        public void ResolveFailure(FailureMessageAccessor failure)
        {
            failure.Message.Attempts.Add(FailureResolutionType.Default);
            Pending.Remove(failure.Message);
        }
    }
}
