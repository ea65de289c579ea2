// Stand-in for the Revit API (Autodesk.Revit.DB.LocationCurve): a curve location (beams, walls).
namespace Autodesk.Revit.DB
{
    public class LocationCurve : Location
    {
        /// <summary>Stand-in set-up: for Element.Location.</summary>
        public LocationCurve(Curve curve) => Curve = curve;
        public Curve Curve { get; }
    }
}
