// Stand-in for the Revit API (Autodesk.Revit.UI.PulldownButtonData): a drop-down of push buttons.
namespace Autodesk.Revit.UI
{
    public class PulldownButtonData : ButtonData
    {
        public PulldownButtonData(string name, string text) : base(name, text) { }
    }
}
