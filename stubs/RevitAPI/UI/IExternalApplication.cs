// Stand-in for the Revit API (Autodesk.Revit.UI.IExternalApplication): an add-in application.
namespace Autodesk.Revit.UI
{
    public interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }
}
