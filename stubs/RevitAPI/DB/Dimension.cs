// Stand-in for the Revit API (Autodesk.Revit.DB.Dimension): type only.
namespace Autodesk.Revit.DB
{
    public class Dimension : Element
    {
    }
}
