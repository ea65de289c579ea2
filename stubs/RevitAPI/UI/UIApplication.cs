// Stand-in for the Revit API (Autodesk.Revit.UI.UIApplication): the session with one active document.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        /// <summary>Stand-in set-up: a session whose active document is that one.</summary>
        public UIApplication(Document activeDocument) => ActiveUIDocument = new UIDocument(activeDocument);

        public UIDocument ActiveUIDocument { get; }
    }
}
