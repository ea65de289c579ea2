// Stand-in for the Revit API (Autodesk.Revit.DB.TransactionGroup): groups transactions; RollBack undoes those committed inside it.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class TransactionGroup
    {
        private readonly Document _doc;
        private TransactionStatus _status = TransactionStatus.Uninitialized;
        internal readonly List<Action> UndoLog = new List<Action>();

        public TransactionGroup(Document document, string name) => _doc = document;

        public TransactionStatus GetStatus() => _status;

        public TransactionStatus Start()
        {
            if (_doc.OpenTransaction != null) throw new InvalidOperationException("A transaction group cannot start while a transaction is open.");
            if (_status != TransactionStatus.Uninitialized) throw new InvalidOperationException("The group has already been started.");
            _doc.OpenGroups.Add(this);
            return _status = TransactionStatus.Started;
        }

        /// <summary>Commits the group (the stand-in keeps no undo history to merge).</summary>
        public TransactionStatus Assimilate() => End(false);

        public TransactionStatus RollBack() => End(true);

        private TransactionStatus End(bool rollBack)
        {
            if (_status != TransactionStatus.Started || _doc.OpenGroups[_doc.OpenGroups.Count - 1] != this || _doc.OpenTransaction != null)
                throw new InvalidOperationException("The group is not the innermost open one, or a transaction is still open.");
            _doc.OpenGroups.Remove(this);
            if (rollBack)
            {
                for (var i = UndoLog.Count - 1; i >= 0; i--) UndoLog[i]();
                return _status = TransactionStatus.RolledBack;
            }
            if (_doc.OpenGroups.Count > 0) _doc.OpenGroups[_doc.OpenGroups.Count - 1].UndoLog.AddRange(UndoLog);
            return _status = TransactionStatus.Committed;
        }
    }
}
