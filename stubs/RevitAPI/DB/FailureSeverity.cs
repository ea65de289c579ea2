// Stand-in for the Revit API (Autodesk.Revit.DB.FailureSeverity).
namespace Autodesk.Revit.DB
{
    public enum FailureSeverity { None = 0, Warning = 1, Error = 2, DocumentCorruption = 3 }
}
