// Stand-in for the Revit API (Autodesk.Revit.UI.ContextualHelpType).
namespace Autodesk.Revit.UI
{
    public enum ContextualHelpType { None = 0, Url = 1, ContextId = 2, ChmFile = 3 }
}
