// Stand-in for the Revit API (Autodesk.Revit.DB.Instance): base of placed instances.
namespace Autodesk.Revit.DB
{
    public abstract class Instance : Element
    {
    }
}
