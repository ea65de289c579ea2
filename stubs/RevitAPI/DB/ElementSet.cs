// Stand-in for the Revit API (Autodesk.Revit.DB.ElementSet): the IExternalCommand argument; type only (callers only create it).
namespace Autodesk.Revit.DB
{
    public class ElementSet
    {
    }
}
