// Stand-in for the Revit API (Autodesk.Revit.DB.Floor): a floor (category OST_Floors unless given).
namespace Autodesk.Revit.DB
{
    public class Floor : HostObject
    {
        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_Floors];
    }
}
