using Autodesk.Revit.DB;

namespace EvdaNex.Revit.FramingExtensions4D.Classes.Framing.FramingServices
{
    /// <summary>
    /// A host to be framed: floors and roofs lie in the horizontal plane (up along y), walls stand on
    /// their location line (normal across it, up along z).
    /// </summary>
    public class FramingHost
    {
        public FramingHost(Element hostObject)
        {
            if (hostObject is Floor || hostObject is RoofBase)
            {
                Fv = new FramingVectors(XYZ.BasisZ, XYZ.BasisY);
            }
            else if (hostObject.Location is LocationCurve locationCurve)
            {
                var direction = locationCurve.Curve.GetEndPoint(1) - locationCurve.Curve.GetEndPoint(0);
                Fv = new FramingVectors(XYZ.BasisZ.CrossProduct(direction).Normalize(), XYZ.BasisZ);
            }
        }

        /// <summary>
        /// Null when the host's orientation is unknown (no floor, roof or location line).
        /// </summary>
        public FramingVectors Fv { get; }
    }
}
