/*
 * Revit external command that opens the update download page and reports success. Execute passes
 * the running application to Start(UIApplication), which opens UpdateUrl; the parameterless Start
 * returns Succeeded and opens nothing.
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
public class cUpdate : ICommandStart, IExternalCommand, ISmartRevitAppWithResult
{
    public UIApplication UiApp { get; set; }

    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
        return this.Start(commandData.Application);
    }

    public Result Start(UIApplication UiApp)
    {
        // The result is Succeeded whatever page opens, since the launcher's outcome is not
        // checked.
        HttpLinkLauncher.OpenLink(UpdateUrl);
        return Result.Succeeded;
    }
    public Result Start()
    {
        return Result.Succeeded;
    }

    public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
    {
        // Returns true in every case, so availability never depends on the open document or
        // selection.
        return true;
    }

    public static string UpdateUrl = "http://www.vendor-tools.example/BIM-Tree-download-page-001/";
}
