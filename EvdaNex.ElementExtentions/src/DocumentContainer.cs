using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace EvdaNex.ElementExtentions;

/// <summary>
/// What one command works on: the active document, its links, and the transaction and transaction group it has open.
/// CommitTransaction leaves the group open, so a later StartTransaction continues in the same group.
/// </summary>
public class DocumentContainer
{
    private readonly bool _includeLinks;
    private List<DocumentInfo> _allDocumentsInfo;
    private Transaction _transaction;
    private TransactionGroup _transactionGroup;

    /// <param name="startTransaction">Open a transaction at once.</param>
    /// <param name="includeLinks">AllDocumentsInfo also lists the loaded Revit links.</param>
    public DocumentContainer(UIApplication uiApp, bool startTransaction, bool includeLinks)
    {
        ActiveUiDocument = uiApp.ActiveUIDocument;
        Doc = ActiveUiDocument?.Document;
        _includeLinks = includeLinks;
        if (startTransaction)
        {
            StartTransaction(nameof(DocumentContainer));
        }
    }

    public UIDocument ActiveUiDocument { get; }

    public Document Doc { get; }

    public Document CurrentProjectDocument => Doc;

    /// <summary>
    /// Folder of the saved project file; null while the project is not saved.
    /// </summary>
    public string CurrentProjectDirectory => string.IsNullOrEmpty(Doc.PathName) ? null : Path.GetDirectoryName(Doc.PathName);

    public string CurrentProjectFileNameWithoutExtension
        => string.IsNullOrEmpty(Doc.PathName) ? Doc.Title : Path.GetFileNameWithoutExtension(Doc.PathName);

    /// <summary>
    /// The host document first, then each loaded link with its link instance.
    /// </summary>
    public List<DocumentInfo> AllDocumentsInfo => _allDocumentsInfo ??= CollectDocumentsInfo();

    private List<DocumentInfo> CollectDocumentsInfo()
    {
        var infos = new List<DocumentInfo> { new DocumentInfo(Doc) };
        if (_includeLinks)
        {
            infos.AddRange(new FilteredElementCollector(Doc).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>()
                .Where(x => x.GetLinkDocument() != null)
                .Select(x => new DocumentInfo(x.GetLinkDocument(), x)));
        }
        return infos;
    }

    public void StartTransactionGroup(string name)
    {
        _transactionGroup = new TransactionGroup(Doc, name);
        _transactionGroup.Start();
    }

    /// <summary>
    /// Joins the group's transactions into one undo step, or rolls them all back.
    /// </summary>
    public void CommitTransactionGroup(bool rollBack = false)
    {
        if (_transactionGroup?.GetStatus() == TransactionStatus.Started)
        {
            if (rollBack)
            {
                _transactionGroup.RollBack();
            }
            else
            {
                _transactionGroup.Assimilate();
            }
        }
        _transactionGroup = null;
    }

    /// <param name="docAssociatedTransaction">A transaction of Doc to use instead of a new one; started if it is not yet.</param>
    public void StartTransaction(string mssg, IFailuresPreprocessor failureProcessor = null, Transaction docAssociatedTransaction = null)
    {
        _transaction = docAssociatedTransaction ?? new Transaction(Doc, mssg);
        if (failureProcessor != null)
        {
            var options = _transaction.GetFailureHandlingOptions();
            options.SetFailuresPreprocessor(failureProcessor);
            _transaction.SetFailureHandlingOptions(options);
        }
        if (_transaction.GetStatus() != TransactionStatus.Started)
        {
            _transaction.Start();
        }
    }

    /// <summary>
    /// Commits (or rolls back) the open transaction, if any; optionally opens a new one with the same name.
    /// </summary>
    public void CommitTransaction(bool commitAndStartNewTransaction = false, bool rollBack = false)
    {
        if (_transaction?.GetStatus() != TransactionStatus.Started)
        {
            return;
        }
        var name = _transaction.GetName();
        if (rollBack)
        {
            _transaction.RollBack();
        }
        else
        {
            _transaction.Commit();
        }
        if (commitAndStartNewTransaction)
        {
            StartTransaction(name);
        }
    }

    public void RegenerateWithRefreshActiveView()
    {
        Doc.Regenerate();
        ActiveUiDocument?.RefreshActiveView();
    }
}
