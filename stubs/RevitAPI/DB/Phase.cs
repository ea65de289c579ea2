// Stand-in for the Revit API (Autodesk.Revit.DB.Phase): a project phase; Document.Phases lists them in the order added.
namespace Autodesk.Revit.DB
{
    public class Phase : Element
    {
    }
}
