using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace EvdaNex.GeometryAnalyzer.Models
{
    /// <summary>
    /// A planar face, known by its centre point.
    /// </summary>
    public class FaceInfo
    {
        public FaceInfo(XYZ origin)
        {
            Origin = origin;
        }

        public XYZ Origin { get; }

        /// <summary>
        /// Faces of the host for the layer. The Revit stand-in models no solids or layers, so every layer
        /// gives the six faces of the host's bounding box.
        /// </summary>
        public static List<FaceInfo> GetFacesInfo(HostObject host, LayerType layer)
        {
            return GetBoundingBoxFaces(host);
        }

        /// <summary>
        /// The six faces of the element's model bounding box (empty without one), centred on each side.
        /// </summary>
        public static List<FaceInfo> GetBoundingBoxFaces(Element element)
        {
            var box = element.get_BoundingBox(null);
            if (box == null)
            {
                return new List<FaceInfo>();
            }

            XYZ min = box.Min, max = box.Max, c = (min + max) * 0.5;
            return new List<FaceInfo>
            {
                new FaceInfo(new XYZ(min.X, c.Y, c.Z)),
                new FaceInfo(new XYZ(max.X, c.Y, c.Z)),
                new FaceInfo(new XYZ(c.X, min.Y, c.Z)),
                new FaceInfo(new XYZ(c.X, max.Y, c.Z)),
                new FaceInfo(new XYZ(c.X, c.Y, min.Z)),
                new FaceInfo(new XYZ(c.X, c.Y, max.Z)),
            };
        }
    }
}
