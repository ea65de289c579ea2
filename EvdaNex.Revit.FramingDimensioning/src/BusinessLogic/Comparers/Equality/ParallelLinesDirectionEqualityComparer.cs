/*
 * Compares Revit lines only by handing their Direction vectors to a vector comparer, so position
 * and length never affect the result.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace EvdaNex.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality {
    public class ParallelLinesDirectionEqualityComparer : IEqualityComparer<Line> {
        private IEqualityComparer<XYZ> _parallelVectorEqualityComparer;

        public ParallelLinesDirectionEqualityComparer() {
            Initialize();
        }

        /// <summary>
        /// Public, so calling it again replaces the vector comparer with a new instance.
        /// </summary>
        public void Initialize() {
            _parallelVectorEqualityComparer = new ParallelVectorEqualityComparer();
        }

        #region Implementation of IEqualityComparer<in Line>

        public bool Equals(Line line1,
                           Line line2) {
            return _parallelVectorEqualityComparer.Equals(line1.Direction,
                                                          line2.Direction);
        }

        /// <summary>
        /// Hashes only the direction, matching Equals, so equal lines share a bucket.
        /// </summary>
        public int GetHashCode(Line line) {
            return _parallelVectorEqualityComparer.GetHashCode(line.Direction);
        }

        #endregion
    }
}
