using Autodesk.Revit.DB;

namespace EvdaNex.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// True when both lines join the same two points, in either direction.
        /// </summary>
        public static bool AreLinesEqual(Line a, Line b)
        {
            XYZ a0 = a.GetEndPoint(0), a1 = a.GetEndPoint(1), b0 = b.GetEndPoint(0), b1 = b.GetEndPoint(1);
            return (a0.IsAlmostEqualTo(b0) && a1.IsAlmostEqualTo(b1))
                   || (a0.IsAlmostEqualTo(b1) && a1.IsAlmostEqualTo(b0));
        }
    }
}
