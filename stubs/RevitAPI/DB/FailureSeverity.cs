// Stand-in for the Revit API (Autodesk.Revit.DB.FailureSeverity).
namespace Autodesk.Revit.DB
{
    public enum FailureSeverity { Warning = 1 }
}
