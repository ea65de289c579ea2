// Stand-in for the Revit API (Autodesk.Revit.DB.DisplayUnit).
namespace Autodesk.Revit.DB
{
    public enum DisplayUnit { METRIC = 1 }
}
