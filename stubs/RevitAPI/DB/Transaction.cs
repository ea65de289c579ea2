// Stand-in for the Revit API (Autodesk.Revit.DB.Transaction): one open at a time per document; RollBack undoes its changes.
using System;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Transaction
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
        public FailureHandlingOptions GetFailureHandlingOptions() => _options;
        public void SetFailureHandlingOptions(FailureHandlingOptions options) => _options = options;

        public TransactionStatus Start()
        {
            if (_doc.OpenTransaction != null) throw new InvalidOperationException("Another transaction is already open in this document.");
            if (_status != TransactionStatus.Uninitialized) throw new InvalidOperationException("The transaction has already been started.");
            _doc.OpenTransaction = this;
            _doc.UndoLog = new System.Collections.Generic.List<Action>();
            return _status = TransactionStatus.Started;
        }

        public TransactionStatus Commit()
        {
            if (_status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            _doc.OpenTransaction = null;
            _doc.OpenGroups.LastOrDefault()?.UndoLog.AddRange(_doc.UndoLog);
            return _status = TransactionStatus.Committed;
        }

        public TransactionStatus RollBack()
        {
            if (_status != TransactionStatus.Started) throw new InvalidOperationException("The transaction has not been started.");
            for (var i = _doc.UndoLog.Count - 1; i >= 0; i--) _doc.UndoLog[i]();
            _doc.OpenTransaction = null;
            return _status = TransactionStatus.RolledBack;
        }
    }
}
