// Stand-in for the Revit API (Autodesk.Revit.DB.FailureResolutionType).
namespace Autodesk.Revit.DB
{
    public enum FailureResolutionType { }
}
