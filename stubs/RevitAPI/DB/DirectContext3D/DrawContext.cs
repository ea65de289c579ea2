// Stand-in for the Revit API (Autodesk.Revit.DB.DirectContext3D.DrawContext): empty; it only makes the namespace exist for a using.
namespace Autodesk.Revit.DB.DirectContext3D
{
    public static class DrawContext
    {
    }
}
