// Stand-in for the Revit API (Autodesk.Revit.UI.UIDocument): a document as shown, with its selection.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Selection.Selection(document);
        }

        public Document Document { get; }
        public View ActiveView => Document.ActiveView;
        public Selection.Selection Selection { get; }

        /// <summary>Nothing to redraw here.</summary>
        public void RefreshActiveView() { }
    }
}
