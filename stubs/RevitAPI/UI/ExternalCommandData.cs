// Stand-in for the Revit API (Autodesk.Revit.UI.ExternalCommandData): what a command is given.
namespace Autodesk.Revit.UI
{
    public class ExternalCommandData
    {
        /// <summary>Stand-in set-up: as a host (or test) gives it to IExternalCommand.Execute.</summary>
        public ExternalCommandData(UIApplication application) => Application = application;
        public UIApplication Application { get; }
    }
}
