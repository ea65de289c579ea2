// Stand-in for the Revit API (Autodesk.Revit.DB.Wall): a wall (category OST_Walls unless given).
namespace Autodesk.Revit.DB
{
    public class Wall : HostObject
    {
        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_Walls];
    }
}
