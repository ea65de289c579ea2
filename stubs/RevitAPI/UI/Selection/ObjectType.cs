// Stand-in for the Revit API (Autodesk.Revit.UI.Selection.ObjectType).
namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Element = 1 }
}
