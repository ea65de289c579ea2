// Stand-in for the Revit API (Autodesk.Revit.DB.Transform): translation and axes (no rotation maths beyond the basis).
namespace Autodesk.Revit.DB
{
    public class Transform
    {
        private Transform(XYZ origin) => Origin = origin;

        public XYZ Origin { get; }
        public XYZ BasisX => XYZ.BasisX;
        public XYZ BasisY => XYZ.BasisY;
        public XYZ BasisZ => XYZ.BasisZ;
        public static Transform Identity => new Transform(XYZ.Zero);
        public static Transform CreateTranslation(XYZ vector) => new Transform(vector);
        public XYZ OfPoint(XYZ point) => point + Origin;
        public XYZ OfVector(XYZ vector) => vector;
    }
}
