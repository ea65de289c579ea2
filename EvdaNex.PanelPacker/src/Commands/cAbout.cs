/*
 * Revit command that shows a dialog with the product's display name and build version, both read
 * from the project's resources. Execute passes the UIApplication to Start(UIApplication), which
 * does all the work.
 */
using Ac.AppApi.v3_0_2.Controllers.Interfaces;
using EvdaNex.Common.Command;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace EvdaNex.PanelPacker.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cAbout : ICommandStart, IExternalCommand, ISmartRevitAppWithResult
    {
        public UIApplication UiApp { get; set; }

        /// <summary>
        /// It is public and static, so other commands can read it without an instance.
        /// </summary>
        public static string HelpUrl = "http://www.vendor.example/products/bim-solutions/bim-tree-manager/e-help/";

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }

        /// <summary>
        /// Unlike the other commands, this does not run Core and leaves UiApp unset; it shows the
        /// product's name and version.
        /// </summary>
        public Result Start(UIApplication UiApp)
        {
            TaskDialog.Show(Properties.Resources.DisplayName, $"{Properties.Resources.DisplayName} {Properties.Resources.VersionBuild}");
            return Result.Succeeded;
        }

        /// <summary>
        /// Does nothing and reports success; only Start(UIApplication) shows the dialog.
        /// </summary>
        public Result Start()
        {
            return Result.Succeeded;
        }

        /// <summary>
        /// Both arguments are ignored, so the command is enabled in every context.
        /// </summary>
        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }
    }
}
