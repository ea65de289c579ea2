// Stand-in for the Revit API (Autodesk.Revit.DB.Curve): a bound curve with two end points.
namespace Autodesk.Revit.DB
{
    public abstract class Curve : GeometryObject
    {
        public abstract XYZ GetEndPoint(int index);
    }
}
