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
                // The hashes of the two end points' texts are joined with XOR, so swapping the two
                // points keeps the hash, as Equals does.
                return CurveUtils.GetEndPoint(obj, 0).ToString().GetHashCode()
                       ^ CurveUtils.GetEndPoint(obj, 1).ToString().GetHashCode();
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
