/*
 * Revit command that packs part assemblies. Execute passes the UIApplication to
 * Start(UIApplication), which stores it in UiApp, runs Core with this command and returns Core's
 * Result. Start() builds an AssemblyPanelsPacker with HostType.Assembly over a DocumentContainer
 * made from UiApp, then starts packing.
 */
using Ac.AppApi.v3_0_2.Controllers.Interfaces;
using EvdaNex.Common.Command;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.BuisnessLogic;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace EvdaNex.PanelPacker.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cPackAllPartAssemblies : ICommandStart, IExternalCommand, ISmartRevitAppWithResult
    {
        public UIApplication UiApp { get; set; }

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return Start(commandData.Application);
        }

        public Result Start(UIApplication UiApp)
        {
            this.UiApp = UiApp;
            var c = new Core();
            c.Start(this);
            return c.Result;
        }

        /// <summary>
        /// Reads UiApp, so it depends on Start(UIApplication) having set it first. It reports
        /// success once StartPacking returns; an exception from the packer is not caught here.
        /// </summary>
        public Result Start()
        {
            var packer = new AssemblyPanelsPacker(new DocumentContainer(UiApp, false, true), HostType.Assembly);
            packer.StartPacking();
            return Result.Succeeded;
        }

        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }
    }
}
