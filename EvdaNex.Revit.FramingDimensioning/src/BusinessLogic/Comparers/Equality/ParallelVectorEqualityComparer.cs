using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace EvdaNex.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality {
    /// <summary>
    /// Vectors are equal when they are parallel, in the same or the opposite direction.
    /// </summary>
    public class ParallelVectorEqualityComparer : IEqualityComparer<XYZ> {
        private const double Tolerance = 1e-9;

        public bool Equals(XYZ x, XYZ y) {
            return x.Normalize().CrossProduct(y.Normalize()).GetLength() < Tolerance;
        }

        /// <summary>
        /// One hash for all vectors, as parallel vectors share no component values to hash.
        /// </summary>
        public int GetHashCode(XYZ obj) {
            return 0;
        }
    }
}
