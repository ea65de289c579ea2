using System;
using Autodesk.Revit.DB;

namespace EvdaNex.Geometry.Models
{
    /// <summary>
    /// A plane through <see cref="Origin"/> with the unit <see cref="Normal"/>.
    /// </summary>
    public class BoundaryPlane
    {
        public BoundaryPlane(XYZ origin, XYZ normal)
        {
            Origin = origin;
            Normal = normal;
        }

        public XYZ Origin { get; }
        public XYZ Normal { get; }

        /// <summary>
        /// Distance from this plane to the origin of <paramref name="other"/> (for parallel planes: their gap).
        /// </summary>
        public double DistanceTo(BoundaryPlane other)
        {
            return Math.Abs((other.Origin - Origin).DotProduct(Normal));
        }
    }
}
