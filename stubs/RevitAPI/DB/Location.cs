// Stand-in for the Revit API (Autodesk.Revit.DB.Location): base of element locations.
namespace Autodesk.Revit.DB
{
    public abstract class Location
    {
    }
}
