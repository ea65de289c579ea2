/*
 * Entry point for the Revit add-in. On startup it preloads two WPF style sets, resets the culture,
 * and checks the installed package and software. Only if that check passes does it build the
 * ribbon menu; shutdown does nothing.
 */
namespace EvdaNex.PanelPacker.Applications
{
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.UI;
    using EvdaNex.Wpf.Extensions;
    using EvdaNex.Wpf.Styles;
    using EvdaNex.PanelPacker.Menu;

    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class StartUp : IExternalApplication
    {
        public Result OnStartup(UIControlledApplication application)
        {
            new EvdaNex.Wpf.Styles.WpfStylesPreload();
            new EvdaNex.Wpf.Extensions.WpfStylesPreload();

            Ac.Mui.Utils.Culture.ResetCurrentCultureToOriginal();

            // A failed check returns Failed before CreateMenu runs, so no ribbon panel appears.
            if (!CheckCurrentPackageAndSoftware.Check())
                return Result.Failed;

            CreateMenu.InitializedFromRevitStartUp = true;
            CreateMenu.Create(application);
            return Result.Succeeded;
        }

        public Result OnShutdown(UIControlledApplication application)
        {
            return Result.Succeeded;
        }
    }
}
