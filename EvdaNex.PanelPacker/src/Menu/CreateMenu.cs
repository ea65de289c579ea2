/*
 * Builds the add-in's ribbon. Create picks the tab name, preferring the component's RibbonTabName
 * parameter and falling back to the package's. CreateRibbon then sets the UI language, assembles a
 * panel holding one drop-down whose items are commands bound by full type name to classes in this
 * assembly, and passes it to MenuCreator. Contextual help can only be attached after MenuCreator
 * runs, because that step reads the created button. SetBitmapForMainButton assigns the drop-down
 * icons and can overlay an update image.
 */
namespace EvdaNex.PanelPacker.Menu
{
    using EvdaNex.PanelPacker.Commands;
    using EvdaNex.PanelPacker.Models;
    using Autodesk.Revit.UI;
    using EvdaNex.Revit.MenuBuilder;
    using Ac.Mui;
    using System.Reflection;
    using EvdaNex.Utilities;

    public static class CreateMenu
    {
        /// <summary>
        /// Public mutable flag that the Revit startup path sets to true just before calling Create.
        /// </summary>
        public static bool InitializedFromRevitStartUp = false;

        public static string PanelGuid = "93BE9AC3-456B-4617-8F4F-8FAAB61E1640";
        /// <summary>
        /// DropDownGuid becomes the id of the main drop-down button built in CreateRibbon.
        /// </summary>
        public static string DropDownGuid = "C6B5F60F-15BD-4EB3-A176-BDD7DBFC03AD";

        public static void Create(UIControlledApplication application)
        {
            // An empty or whitespace-only component value counts as unset, so the package-level
            // RibbonTabName is used instead; the component value is read twice.
            string ribbonTabName = !string.IsNullOrWhiteSpace(CurrentComponent.Component.Parameters.GetValue("RibbonTabName")) ?
                CurrentComponent.Component.Parameters.GetValue("RibbonTabName") :
                CurrentPackage.Package.Parameters.GetValue("RibbonTabName");

            // The panel takes the component definition id and display name; the null-forgiving
            // operators assume both are set.
            CreateRibbon(application, ribbonTabName, CurrentComponent.Component.Definition.Id!, CurrentComponent.Component.DisplayName!);
        }

        public static void CreateRibbon(UIControlledApplication application, string ribbonTabName, string panelId, string panelName)
        {
            // Set before the GetString calls below so that every command caption is looked up in
            // the configured language.
            Localization.Language = AppDomainUtils.ConfigAppDomain.GetDesiredLanguage("en");

            // Every command points at this same assembly file, so each command class named below
            // has to live in it.
            string assemblyPath = Assembly.GetExecutingAssembly().Location;
            var panel = new Panel(panelId, panelName);

            // The drop-down reuses the panel's display name as its caption.
            var packButton = new DropDownButton(DropDownGuid, panelName);
            SetBitmapForMainButton(packButton, false);
            panel.Items.Add(packButton);

            // Each Command uses the class's full name both as its id and as the class to run, with
            // a caption localized by the short class name; only the last three items pass an
            // image.
            packButton.Items.Add(new Command(typeof(cConfigureConfigurationPaths).FullName!, Localization.GetString("cConfigureConfigurationPaths"), assemblyPath, typeof(cConfigureConfigurationPaths).FullName!, null));
            packButton.Items.Add(new Command(typeof(cPackingConfig).FullName!, Localization.GetString("cPackingConfig"), assemblyPath, typeof(cPackingConfig).FullName!, null));
            // Separators split the list into groups: configuration, pack-all, pack-selected,
            // structural framing and help/about/update.
            packButton.Items.Add(new Separator());
            packButton.Items.Add(new Command(typeof(cPackAllWallAssemblies).FullName!, Localization.GetString("cPackAllWallAssemblies"), assemblyPath, typeof(cPackAllWallAssemblies).FullName!, null));
            packButton.Items.Add(new Command(typeof(cPackAllFloorAssemblies).FullName!, Localization.GetString("cPackAllFloorAssemblies"), assemblyPath, typeof(cPackAllFloorAssemblies).FullName!, null));
            packButton.Items.Add(new Command(typeof(cPackAllRoofAssemblies).FullName!, Localization.GetString("cPackAllRoofAssemblies"), assemblyPath, typeof(cPackAllRoofAssemblies).FullName!, null));
            packButton.Items.Add(new Command(typeof(cPackAllPartAssemblies).FullName!, Localization.GetString("cPackAllPartAssemblies"), assemblyPath, typeof(cPackAllPartAssemblies).FullName!, null));
            packButton.Items.Add(new Separator());
            packButton.Items.Add(new Command(typeof(cPackSelectedWallAssemblies).FullName!, Localization.GetString("cPackSelectedWallAssemblies"), assemblyPath, typeof(cPackSelectedWallAssemblies).FullName!, null));
            packButton.Items.Add(new Command(typeof(cPackSelectedFloorAssemblies).FullName!, Localization.GetString("cPackSelectedFloorAssemblies"), assemblyPath, typeof(cPackSelectedFloorAssemblies).FullName!, null));
            packButton.Items.Add(new Command(typeof(cPackSelectedRoofAssemblies).FullName!, Localization.GetString("cPackSelectedRoofAssemblies"), assemblyPath, typeof(cPackSelectedRoofAssemblies).FullName!, null));
            packButton.Items.Add(new Command(typeof(cPackSelectedPartAssemblies).FullName!, Localization.GetString("cPackSelectedPartAssemblies"), assemblyPath, typeof(cPackSelectedPartAssemblies).FullName!, null));
            packButton.Items.Add(new Separator());
            packButton.Items.Add(new Command(typeof(cPackAllStructuralFraming).FullName!, Localization.GetString("cPackAllStructuralFraming"), assemblyPath, typeof(cPackAllStructuralFraming).FullName!, null));
            packButton.Items.Add(new Separator());
            packButton.Items.Add(new Command(typeof(cEHelp).FullName!, Localization.GetString("cEHelp"), assemblyPath, typeof(cEHelp).FullName!, Properties.Resources.icon_16x16_help));
            packButton.Items.Add(new Command(typeof(cAbout).FullName!, Localization.GetString("cAbout"), assemblyPath, typeof(cAbout).FullName!, Properties.Resources.icon_16x16_about));
            packButton.Items.Add(new Command(typeof(cUpdate).FullName!, Localization.GetString("cUpdate"), assemblyPath, typeof(cUpdate).FullName!, Properties.Resources.RecommendedUpdate));

            // Creates the real Revit ribbon items under the chosen tab; the help step below reads
            // packButton.CreatedButton, so it must follow this call.
            MenuCreator.Create(application, panel, ribbonTabName);

            // Add help button as a link
            try
            {
                // One URL help object is shared by the drop-down and its items. The foreach casts
                // each item to PushButton, so a failed cast or any other error is swallowed by the
                // empty catch, leaving later items without help but the menu intact.
                var help = new ContextualHelp(ContextualHelpType.Url, cEHelp.HelpUrl);
                packButton.CreatedButton.SetContextualHelp(help);
                foreach (PushButton p in packButton.CreatedButton.GetItems())
                {
                    p.SetContextualHelp(help);
                }
            }
            catch { }
        }

        /// <summary>
        /// Assigns the large and small icons; CreateRibbon calls it with update false, so only the
        /// plain icons are set there.
        /// </summary>
        internal static void SetBitmapForMainButton(DropDownButton mainButton, bool update)
        {
            mainButton.LargeImage = Properties.Resources.cnc32;
            mainButton.SmallImage = Properties.Resources.cnc16;

            if (update)
            {
                try
                {
                    // AddUpdateImage takes the image by ref, so a local copy is passed and the
                    // result is wrapped in a new Bitmap; on any error the plain large icon stays.
                    var updateImageData = mainButton.LargeImage;
                    ImageUtils.AddUpdateImage(ref updateImageData, Properties.Resources.RecommendedUpdate32);
                    mainButton.LargeImage = new System.Drawing.Bitmap(updateImageData);
                }
                catch{}
            }
        }
    }
}
