// Stand-in for the Revit API (Autodesk.Revit.DB.Transaction): one open at a time per document; RollBack undoes its changes.
using System;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Transaction : IDisposable
    {
        private readonly Document _doc;
        private readonly string _name;
        private TransactionStatus _status = TransactionStatus.Uninitialized;
        private FailureHandlingOptions _options = new FailureHandlingOptions();

        public Transaction(Document document, string name)
        {
            _doc = document;
            _name = name;
        }

        public string GetName() => _name;
        public TransactionStatus GetStatus() => _status;
        public bool HasStarted() => _status != TransactionStatus.Uninitialized;
        public bool HasEnded() => _status == TransactionStatus.Committed || _status == TransactionStatus.RolledBack;
        public FailureHandlingOptions GetFailureHandlingOptions() => _options;
        public void SetFailureHandlingOptions(FailureHandlingOptions options) => _options = options;

        public TransactionStatus Start()
        {
            if (_doc.OpenTransaction != null) throw new InvalidOperationException("Another transaction is already open in this document.");
            if (_status != TransactionStatus.Uninitialized) throw new InvalidOperationException("The transaction has already been started.");
            _doc.OpenTransaction = this;
            _doc.UndoLog = new System.Collections.Generic.List<Action>();
            _doc.Failures.Clear();
            return _status = TransactionStatus.Started;
        }

        /// <summary>
        /// Hands the posted failures, if any, to the failures preprocessor; rolls back when it asks to or
        /// when an error is left unresolved.
        /// </summary>
        public TransactionStatus Commit()
        {
            if (_status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            if (_doc.Failures.Count > 0)
            {
                var accessor = new FailuresAccessor(_doc.Failures.ToList(), _name);
                var result = _options.Preprocessor?.PreprocessFailures(accessor) ?? FailureProcessingResult.Continue;
                if (result == FailureProcessingResult.ProceedWithRollBack || accessor.Pending.Any(f => f.Severity != FailureSeverity.Warning))
                    return RollBack();
            }
            _doc.OpenTransaction = null;
            _doc.Failures.Clear();
            _doc.OpenGroups.LastOrDefault()?.UndoLog.AddRange(_doc.UndoLog);
            return _status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (_status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            for (var i = _doc.UndoLog.Count - 1; i >= 0; i--) _doc.UndoLog[i]();
            _doc.OpenTransaction = null;
            _doc.Failures.Clear();
            return _status = TransactionStatus.RolledBack;
        }

        public void Dispose()
        {
            if (_status == TransactionStatus.Started) RollBack();
        }
    }
}
