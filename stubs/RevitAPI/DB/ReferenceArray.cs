// Stand-in for the Revit API (Autodesk.Revit.DB.ReferenceArray): a list of references; type only (callers only create it).
namespace Autodesk.Revit.DB
{
    public class ReferenceArray
    {
    }
}
