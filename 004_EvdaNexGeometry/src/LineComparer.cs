using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace EvdaNex.Geometry
{
    /// <summary>
    /// Line comparer if they are the same but inversed
    /// </summary>
    public class LineComparer : IEqualityComparer<Line>
    {
        /// <inheritdoc />
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        /// <inheritdoc />
        public int GetHashCode(Line obj)
        {
            // If reading either endpoint throws, the line's own object hash is returned instead.
            try
            {
                // The hash comes from the start point's text followed by the end point's text, so
                // swapping the two points changes the string.
                var points = CurveUtils.GetEndPoint(obj, 0).ToString()
                             + CurveUtils.GetEndPoint(obj, 1);
                return points.GetHashCode();
            }
            catch
            {
                // ignored
            }

            // ReSharper disable once BaseObjectGetHashCodeCallInGetHashCode
            return obj.GetHashCode();
        }
    }
}
