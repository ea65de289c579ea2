using Autodesk.Revit.DB;
using EvdaNex.Geometry.Models;

namespace EvdaNex.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    /// <summary>
    /// Orientation of a framed host: the normal of its panel plane and the up direction in that plane.
    /// </summary>
    public class FramingVectors
    {
        public FramingVectors(XYZ normal, XYZ up)
        {
            Normal = normal;
            Up = up;
        }

        public XYZ Normal { get; }
        public XYZ Up { get; }

        /// <summary>
        /// The axes for a normal perpendicular to <see cref="Up"/>; the direction completes them.
        /// </summary>
        public PlaneVectors GetPV(XYZ normal)
        {
            return new PlaneVectors(normal, Up.CrossProduct(normal).Normalize(), Up);
        }
    }
}
