// Stand-in for the Revit API (Autodesk.Revit.DB.Settings): document settings (categories only).
namespace Autodesk.Revit.DB
{
    public class Settings
    {
        internal Settings() { }
        public Categories Categories { get; } = new Categories();
    }
}
