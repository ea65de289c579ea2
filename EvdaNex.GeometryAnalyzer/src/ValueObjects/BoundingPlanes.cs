using EvdaNex.Geometry.Models;

namespace EvdaNex.GeometryAnalyzer.ValueObjects
{
    /// <summary>
    /// The outer planes of an element: Front/Back along the normal, Left/Right along the direction,
    /// Bottom/Top along up.
    /// </summary>
    public class BoundingPlanes
    {
        public BoundaryPlane Front { get; set; }
        public BoundaryPlane Back { get; set; }
        public BoundaryPlane Left { get; set; }
        public BoundaryPlane Right { get; set; }
        public BoundaryPlane Top { get; set; }
        public BoundaryPlane Bottom { get; set; }
    }
}
