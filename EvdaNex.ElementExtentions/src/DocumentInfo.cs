using Autodesk.Revit.DB;

namespace EvdaNex.ElementExtentions;

/// <summary>
/// One document the command works on: the host document (LinkDocInst null) or a linked one with its link instance.
/// </summary>
public class DocumentInfo
{
    public DocumentInfo(Document doc, Instance linkDocInst = null)
    {
        Doc = doc;
        LinkDocInst = linkDocInst;
    }

    public Document Doc { get; }

    public Instance LinkDocInst { get; }
}
