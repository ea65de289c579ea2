// Stand-in for the Revit API (Autodesk.Revit.DB.RoofBase): a roof (category OST_Roofs unless given).
namespace Autodesk.Revit.DB
{
    public class RoofBase : HostObject
    {
        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_Roofs];
    }
}
