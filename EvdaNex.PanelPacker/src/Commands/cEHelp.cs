/*
 * Revit external command that opens the product help page through HttpLinkLauncher and reports
 * success. Revit calls Execute, which hands the running application to Start(UIApplication) to
 * open the link; the parameterless Start returns Succeeded without opening anything.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Ac.AppApi.v3_0_2.Controllers.Interfaces;
using EvdaNex.Common.Command;
using EvdaNex.Utilities.WebUtils;

namespace EvdaNex.PanelPacker.Commands;

[Regeneration(RegenerationOption.Manual)]
[Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
public class cEHelp : ICommandStart, IExternalCommand, ISmartRevitAppWithResult
{
    public UIApplication UiApp { get; set; }

    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        return this.Start(commandData.Application);
    }

    public Result Start(UIApplication UiApp)
    {
        // HelpUrl is read at call time, so reassigning this public static field changes the page
        // opened on the next run.
        HttpLinkLauncher.OpenLink(HelpUrl);
        return Result.Succeeded;
    }
    public Result Start()
    {
        return Result.Succeeded;
    }

    public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
    {
        // Ignores the application and selected categories, so this check never disables the
        // command.
        return true;
    }

    public static string HelpUrl = "https://www.vendor.example/products/bim-solutions/panel-packer/e-help";
}
