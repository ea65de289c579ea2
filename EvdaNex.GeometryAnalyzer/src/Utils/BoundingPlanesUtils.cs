using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.Geometry.Models;
using EvdaNex.GeometryAnalyzer.Models;
using EvdaNex.GeometryAnalyzer.ValueObjects;

namespace EvdaNex.GeometryAnalyzer.Utils
{
    public static class BoundingPlanesUtils
    {
        /// <summary>
        /// For each axis of <paramref name="orientation"/>, the planes through the outermost face points.
        /// </summary>
        public static BoundingPlanes CreateBoundingPlanes(List<FaceInfo> faces, PlaneVectors orientation)
        {
            return new BoundingPlanes
            {
                Back = Outermost(faces, orientation.Normal, false),
                Front = Outermost(faces, orientation.Normal, true),
                Left = Outermost(faces, orientation.Direction, false),
                Right = Outermost(faces, orientation.Direction, true),
                Bottom = Outermost(faces, orientation.Up, false),
                Top = Outermost(faces, orientation.Up, true),
            };
        }

        private static BoundaryPlane Outermost(List<FaceInfo> faces, XYZ axis, bool positive)
        {
            var ordered = faces.Select(f => f.Origin).OrderBy(p => p.DotProduct(axis));
            return new BoundaryPlane(positive ? ordered.Last() : ordered.First(), axis);
        }
    }
}
