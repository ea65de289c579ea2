/*
 * Opens the packaging configuration editor as a single modal window keyed by a fixed identifier
 * string. ShowForm loads shared resources and merges the window templates. It then builds the
 * repository manager that binds the configuration list and commands, and binds the first view
 * model. Finally it applies size, title, help and saved view settings and blocks in ShowDialog
 * until the window closes.
 */
using System;
using System.Windows;
using EvdaNex.Common;
using EvdaNex.Common.UI;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using EvdaNex.CommonControls.UI.TreeConfiguration;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Commands;
using Autodesk.Revit.DB;

namespace EvdaNex.PanelPacker.UI.PackageConfigUI
{
    class ConfigurationWindowShower : TMainWindow2Shower<ConfigurationTreeWindowVM>
    {
        public ConfigurationWindowShower(Document doc, string activateConfiguration = "")
           : base("AF25A763-3276-485C-9DDB-61BE9297B1B1")
        {

        }

        /// <summary>
        /// Returns the dialog result, or null when the window is already open or setup throws; a
        /// setup error is shown.
        /// </summary>
        public static bool? ShowForm(string title, DocumentContainer docH)
        {
            try
            {
                Wpf.Preload.Preloader.Load();
                // When WasAlreadyOpened is true, setup and ShowDialog are skipped and the method
                // returns null.
                var singleton = new TMainWindow2Shower<ConfigurationTreeWindowVM>("AF25A763-3276-485C-9DDB-61BE9297B1B1");
                if (!singleton.WasAlreadyOpened)
                {
                    ResourceDictionary resourceDict = new ResourceDictionary();
                    resourceDict.Source = new System.Uri("pack://application:,,,/EvdaNex.PanelPacker;component/UI/PackageConfigUI/ConfigTemplates.xaml", System.UriKind.RelativeOrAbsolute);
                    // Merged before the manager is built and the first view model is bound.
                    singleton.Form.Resources.MergedDictionaries.Add(resourceDict);
                    
                    // The manager builds and initialises the repository; any exception it throws
                    // lands in the catch below.
                    singleton.ConfigManager = new ConfigurationRepositoryTreeWindowManager(singleton.Form, docH);

                    singleton.Form.DocHolder = docH;                    
                    // Initial binding only; later changes of the current config are rebound by the
                    // manager's change handler.
                    singleton.Form.BindCurrentConfig(singleton.ConfigManager.GetCurentConfigVM());
                    singleton.Form.Width = 1151;
                    singleton.Form.Height = 700;
                    singleton.Form.HelpUrl = cEHelp.HelpUrl;                    
                    singleton.Form.Title = title;

                    ConfigurableWindowSettings viewSettings = ConfigurableWindowSettings.Get("PackagingConfigViewSettings.xml");

                    // Get may return null, in which case the size set above stays.
                    viewSettings?.ApplySettings(singleton.Form);


                    singleton.Form.Closing += ConfigurableWindowSettings.formPanelsPackerConfiguration_Closing;
                    WindowHelpCommand.SetWindowHelpCommand(singleton.Form, cEHelp.HelpUrl);
                    return singleton.Form.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                Autodesk.Revit.UI.TaskDialog.Show("Error", ex.Message);
            }
            return null;
        }
    }
}
