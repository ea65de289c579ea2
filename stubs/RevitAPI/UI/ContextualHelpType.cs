// Stand-in for the Revit API (Autodesk.Revit.UI.ContextualHelpType).
namespace Autodesk.Revit.UI
{
    public enum ContextualHelpType { Url = 1 }
}
