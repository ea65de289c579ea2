/*
 * Revit command that opens the packing configuration window, with a helper that builds the
 * repository manager for packaging configurations. Start(UIApplication) stores the application and
 * runs Core. Start() preloads WPF styles and shows the window, titled with the localized
 * cPackingConfig string; if anything throws, it shows the message in an error box and reports
 * failure. ConstructRepositoryManager builds each part the manager needs from a single folder
 * path, then initializes the manager before returning it.
 */
using Ac.AppApi.v3_0_2.Controllers.Interfaces;
using Ac.Mui;
using EvdaNex.Common.Command;
using EvdaNex.CommonControls;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.ConfigProvider;
using EvdaNex.PanelPacker.UI.PackageConfigUI;
using EvdaNex.Repository.Common;
using EvdaNex.Repository.Configuration;
using EvdaNex.Repository.Data.Factory.Implemantations;
using EvdaNex.Repository.Repositories.Implementations;
using EvdaNex.Repository.Repositories.Interfaces;
using EvdaNex.Wpf.Extensions;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using EvdaNex.CommonControls.Services;

namespace EvdaNex.PanelPacker.Commands
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    public class cPackingConfig : ICommandStart, IExternalCommand, ISmartRevitAppWithResult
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

        public Result Start()
        {
            try
            {
                // Both objects are dropped at once, so only the work done by their constructors
                // matters, and it runs before the window is built.
                new WpfStylesPreload();
                new CommonControlsHack();
                ConfigurationWindowShower.ShowForm(Localization.GetString("cPackingConfig"), new DocumentContainer(UiApp, false, true));
            }
            catch (System.Exception ex)
            {
                TaskDialog.Show("Error", ex.Message);
                return Result.Failed;
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// The eventAggregator and useEventForSaving arguments go straight to the manager; doc is
        /// used only by the library copier.
        /// </summary>
        public static RepositoryManager<PackagingConfig> ConstructRepositoryManager(Prism.Events.IEventAggregator eventAggregator,bool useEventForSaving,Document doc)
        {
            // This one active location is shared by the XML repository, the available-configs
            // provider and the manager.
            var path=ConfigurePathsController.Create().GetActiveLocation();
            var repo = new XmlDirectoryRepository<PackagingConfig>(path, new XmlFullReaderFactory<PackagingConfig>());

            var repoFileTypeFactory = new XmlRepositoryFullReaderFactory<PackagingConfig>(null);

            // The provider is given a callback that loads configurations from the library into the
            // working folder for doc.
            var availableConfigsProvider = new AvailableConfigsProvider<PackagingConfig>(path, repoFileTypeFactory, true) {LoadLibraryConfigsCallBack = new LibraryConfigurationFilesCopier(doc).LoadConfigsFromLibraryToWorkingFolder};

            
            // The current-repository provider reads its record with its own XML reader factory,
            // separate from the one used for packaging configurations.
            var currentRepository = new CurrentRepositoryProvider<PackagingConfig>(repo, new XmlRepositoryFullReaderFactory<CurrentRepository>(null));

            var rp = new RepositoryManager<PackagingConfig>(path, currentRepository, availableConfigsProvider, new PackegingConfigsChecker(), new DefaultPackagingConfigFactory(), repo,
                repoFileTypeFactory, eventAggregator, useEventForSaving);
            rp.Initialize();
            return rp;
        }

        public bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
        {
            return true;
        }
    }
}
