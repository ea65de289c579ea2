using Autodesk.Revit.DB;

namespace EvdaNex.Geometry.Models
{
    /// <summary>
    /// Orthogonal axes of a panel or member: Normal (front/back), Direction (left/right), Up (bottom/top).
    /// </summary>
    public class PlaneVectors
    {
        public PlaneVectors(XYZ normal, XYZ direction, XYZ up)
        {
            Normal = normal;
            Direction = direction;
            Up = up;
        }

        public XYZ Normal { get; }
        public XYZ Direction { get; }
        public XYZ Up { get; }
    }
}
