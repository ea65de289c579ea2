using EvdaNex.Common.Command;
using EvdaNex.Licensing;
using EvdaNex.PanelPacker.Commands;
using EvdaNex.PanelPacker.Properties;
using EvdaNex.Revit.Extentions.Utilities;
using EvdaNex.Utilities.AppDomainUtils;
using EvdaNex.Wpf.Styles;
using Autodesk.Revit.UI;
using Ac.Mui;

namespace EvdaNex.PanelPacker
{
    class Core
    {
        public ICommandStart Command { get; set; }
        public Result Result { get; set; } = Result.Cancelled;

        public void Start(ICommandStart command)
        {
            Command = command;

            // StartProtected is handed to the licence check. If it never runs, Result keeps its
            // Cancelled default.
            LicencingValidation.StartIfValid(StartProtected, Licenses.CheckForPanelPackerLicense);
        }

        public void StartProtected()
        {
            // Set the culture of the current thread to the original culture
            Utils.Culture.ResetCurrentCultureToOriginal();

            // Constructed only for its side effect, before the command opens any UI.
            new WpfStylesPreload();

            // Set Language
            Localization.Language = ConfigAppDomain.GetDesiredLanguage("en");

            // Possible fix for: "WRONG MATERIAL LAYERS FORMAT - Simple String number to double format, check Culture and Decimal number format".
            Utils.Culture.SetEnglishDecimalNumberFormat();

            // Native AppDomain
            ConfigAppDomain.InitAppDomain(
                Localization.Language,
                Properties.Resources.ApplicationData_ProductH24,
                Properties.Resources.ApplicationData_SubProductH24,
                cEHelp.HelpUrl,
                Properties.Resources.DisplayName);

            // Set the name of the current component, to be used as MessageBoxes and ErrorHandling etc
            ConfigAppDomain.SetComponentName(Properties.Resources.DisplayName);

            // Set Library Path
            ConfigAppDomain.SetComponentLibaryPath((CurrentComponent.InstalledComponent?.LibraryLocation).GetInstalledLibraryLocation());

            // Set to Failed before the error check, so an early return reports failure rather than
            // cancellation.
            Result = Result.Failed;

            if (GlobalErrorHandler.HaveGlobalErrors())
            {
                return;
            }

            // Only this line lets the command's own result replace Failed.
            Result = Command.Start();
        }
    }
}
