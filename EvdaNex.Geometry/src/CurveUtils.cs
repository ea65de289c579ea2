using Autodesk.Revit.DB;

namespace EvdaNex.Geometry
{
    public static class CurveUtils
    {
        /// <summary>
        /// Start (0) or end (1) point of the curve; other indexes throw.
        /// </summary>
        public static XYZ GetEndPoint(Curve curve, int index)
        {
            return curve.GetEndPoint(index);
        }
    }
}
