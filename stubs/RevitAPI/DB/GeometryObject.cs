// Stand-in for the Revit API (Autodesk.Revit.DB.GeometryObject): base of geometry.
namespace Autodesk.Revit.DB
{
    public abstract class GeometryObject
    {
    }
}
