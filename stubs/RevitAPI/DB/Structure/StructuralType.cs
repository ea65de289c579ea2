// Stand-in for the Revit API (Autodesk.Revit.DB.Structure.StructuralType).
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralType { NonStructural = 0 }
}
