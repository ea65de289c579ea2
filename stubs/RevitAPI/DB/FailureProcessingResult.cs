// Stand-in for the Revit API (Autodesk.Revit.DB.FailureProcessingResult).
namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult { Continue = 0, ProceedWithRollBack = 1 }
}
