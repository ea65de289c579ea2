// Stand-in for the Revit API (Autodesk.Revit.DB.FailureResolutionType).
namespace Autodesk.Revit.DB
{
    public enum FailureResolutionType { Invalid = -1, Default = 0, DeleteElements = 1, DetachElements = 2 }
}
