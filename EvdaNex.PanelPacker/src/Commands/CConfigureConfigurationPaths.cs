/*
 * Revit ribbon command that opens the dialog for setting configuration paths. Revit calls Execute,
 * which passes the UIApplication to Start(UIApplication). That method stores it in UiApp, hands
 * the command to Core and returns Core's Result. Start() shows the dialog. If anything throws, it
 * shows the message in an error box and returns a failed result.
 */
using Ac.AppApi.v3_0_2.Controllers.Interfaces;
using EvdaNex.Common.Command;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryPath.View;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace EvdaNex.PanelPacker.Commands
{
    /// <summary>
    /// With manual transaction mode, Revit opens no transaction for this command.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cConfigureConfigurationPaths : ICommandStart, IExternalCommand, ISmartRevitAppWithResult
    {
        public UIApplication UiApp { get; set; }

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }

        /// <summary>
        /// The parameter has the same name as the property, so this.UiApp is needed to store it.
        /// </summary>
        public Result Start(UIApplication UiApp)
        {
            this.UiApp = UiApp;
            var c = new Core();
            c.Start(this);
            return c.Result;
        }

        public Result Start()
        {
            try
            {
                // Errors from the dialog are shown, and the command then reports failure.
                new ConfigurePathsShower().SetHelpUrl(cEHelp.HelpUrl).ShowDialog();
            }
            catch (System.Exception ex)
            {
                TaskDialog.Show("Error", ex.Message);
                return Result.Failed;
            }
            return Result.Succeeded;
        }

        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }
    }
}
