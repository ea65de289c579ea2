// Stand-in for the Revit API (Autodesk.Revit.DB.LocationPoint): a point location.
namespace Autodesk.Revit.DB
{
    public class LocationPoint : Location
    {
        /// <summary>Stand-in set-up: for Element.Location.</summary>
        public LocationPoint(XYZ point) => Point = point;
        public XYZ Point { get; }
    }
}
