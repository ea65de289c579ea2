// Stand-in for the Revit API (Autodesk.Revit.DB.IndependentTag): type only.
namespace Autodesk.Revit.DB
{
    public class IndependentTag : Element
    {
    }
}
