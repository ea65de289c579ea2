using Autodesk.Revit.DB;
using EvdaNex.Geometry.Models;
using EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using EvdaNex.GeometryAnalyzer.Models;
using EvdaNex.GeometryAnalyzer.Utils;

namespace EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers
{
    /// <summary>
    /// Measures a beam or column between the bounding planes of its bounding box, oriented along its
    /// location line (the x axis when it has none).
    /// </summary>
    public class BeamParserOnlyBoundigPlanes : IBeamParserWithMarkingCollector
    {
        public IParsedElement Parse(Element element)
        {
            var faces = FaceInfo.GetBoundingBoxFaces(element);
            if (faces.Count == 0)
            {
                return null;
            }

            var direction = XYZ.BasisX;
            if (element.Location is LocationCurve locationCurve)
            {
                direction = (locationCurve.Curve.GetEndPoint(1) - locationCurve.Curve.GetEndPoint(0)).Normalize();
            }

            // Width runs horizontally across the axis; for a vertical axis (a column) along y.
            var across = XYZ.BasisZ.CrossProduct(direction);
            across = across.GetLength() < 1e-9 ? XYZ.BasisY : across.Normalize();
            var planes = BoundingPlanesUtils.CreateBoundingPlanes(faces,
                new PlaneVectors(across, direction, direction.CrossProduct(across)));

            return new ParsedBeam(planes.Left.DistanceTo(planes.Right), planes.Back.DistanceTo(planes.Front),
                planes.Bottom.DistanceTo(planes.Top));
        }
    }
}
