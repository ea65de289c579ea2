// Stand-in for the Revit API (Autodesk.Revit.DB.Line): a bound straight segment.
using System;

namespace Autodesk.Revit.DB
{
    public class Line : Curve
    {
        private readonly XYZ _start, _end;

        private Line(XYZ start, XYZ end) { _start = start; _end = end; }

        /// <summary>Throws for end points closer than Revit's short-curve tolerance (1/256 ft).</summary>
        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            if (endpoint1.DistanceTo(endpoint2) < 1.0 / 256) throw new ArgumentException("Curve length is too small for Revit's tolerance.");
            return new Line(endpoint1, endpoint2);
        }

        public XYZ Direction => (_end - _start).Normalize();
        public override XYZ GetEndPoint(int index) => index == 0 ? _start : index == 1 ? _end : throw new ArgumentOutOfRangeException(nameof(index));
    }
}
