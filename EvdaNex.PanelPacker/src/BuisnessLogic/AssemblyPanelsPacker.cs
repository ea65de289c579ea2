/*
 * Runs one packing command for a fixed host type, inside a transaction group and a transaction. It
 * creates shared parameters, lets the user pick a saved packaging configuration, and writes the
 * configured height, width and length parameter names into static properties of
 * HostAssemblyElementsProviderFactory before panels are collected. Those static names are shared
 * state that the rest of the command reads. The collected panels are then filtered for visibility,
 * optionally sorted, checked against a placement phase and for dimensions, and handed to a packer
 * built from a grouper and a packager. GetMlCodeForMessage maps a host type and an action word to
 * the localization keys used for every caption and message here.
 */
using EvdaNex.BimCore.Services.GroupingKeys;
using EvdaNex.BimCore.Services.Parameters;
using EvdaNex.Common.Grouping;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.CommonControls.Services;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Views;
using EvdaNex.ElementExtentions;
using EvdaNex.ElementUtils;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.ConfigProvider;
using EvdaNex.PanelPacker.Services.Factories;
using EvdaNex.PanelPacker.Services.PanelChecker;
using EvdaNex.PanelPacker.Services.PanelPackageDivider;
using EvdaNex.PanelPacker.Services.Packaging.Implementations;
using EvdaNex.PanelPacker.Services.Packaging.Interfaces;
using EvdaNex.PanelPacker.Services.Providers;
using EvdaNex.PanelPacker.Services.Providers.AssemblyPanelType;
using EvdaNex.PanelPacker.Services.Providers.Grouping;
using EvdaNex.PanelPacker.Services.Providers.PackageProvider;
using EvdaNex.Repository;
using EvdaNex.Repository.Common;
using EvdaNex.Repository.Configuration;
using EvdaNex.Repository.Data.Factory.Implemantations;
using EvdaNex.Repository.Data.Factory.Interfaces;
using EvdaNex.Repository.Data.Xml.Interfaces;
using EvdaNex.Repository.Repositories.Implementations;
using EvdaNex.Repository.Repositories.Interfaces;
using EvdaNex.Utilities;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;

namespace EvdaNex.PanelPacker.BuisnessLogic;

/// <summary>
/// Holds the document and host type for one packing command; StartPacking is the only public entry
/// besides the static message-key lookup.
/// </summary>
public class AssemblyPanelsPacker
{
    private DocumentContainer _docH;
    private HostType _hostType;
    /// <summary>
    /// Bound to the same document; its parameters are created inside the transaction that
    /// StartPacking opens, so they share that transaction's commit or rollback.
    /// </summary>
    private SharedParametersCreator _sharedParameterCreator;

    /// <summary>
    /// The host type chosen here decides which stack settings supply dimension names, whether
    /// framing dimensions are swapped, and which message keys are shown.
    /// </summary>
    public AssemblyPanelsPacker(DocumentContainer docH, HostType hostType) 
    { 
        _docH = docH;
        _hostType = hostType;
        _sharedParameterCreator = new SharedParametersCreator(docH);
    }

    public void StartPacking()
    {
        // The group and transaction open before the try and are closed after it whatever happens
        // inside, so cancelling the configuration dialog, finding no panels or missing a phase
        // still closes both; an error other than a cancelled pick is shown and rolls both back.
        _docH.StartTransactionGroup(Ac.Mui.Localization.GetString(GetMlCodeForMessage(_hostType, "commandstart")));
        // Failures raised during this transaction go to PackingFailureHandler; the caption comes
        // from the command key of this host type.
        _docH.StartTransaction(mssg: Ac.Mui.Localization.GetString(GetMlCodeForMessage(_hostType, "commandstart")), failureProcessor: new Services.FailureHandlers.PackingFailureHandler(), docAssociatedTransaction: null);
        _sharedParameterCreator.CreateParameters();

        // Stays false unless a non-cancel exception is caught, so normal ends, a cancelled dialog,
        // no panels and a missing phase all pass false to both commit calls.
        var rollBack = false;
        try
        {
            List<IPanelAssembly>? panels = null;
            // Null when the selection dialog does not end with Ok; then the whole body is skipped
            // without any message.
            PackagingConfig? config = SelectConfiguration();

            if (config != null)
            {
                PanelsProviderFactory packagesProviderFactory = new PanelsProviderFactory(_docH, _hostType, config.CommonExportRules.ExportAllInstancesVisibleInView);
                // Built with HostType.Undefined rather than the command's host type, unlike the
                // grouping provider built after the phase check; its keys resolve parameter GUIDs
                // to names for dimensions and sorting.
                var availableGroupingKeys = new GroupingKeysProvider(_docH, HostType.Undefined, config.CommonExportRules.ExportAllInstancesVisibleInView).Provide();
                config.SetAllPackageDimensionsParameters(availableGroupingKeys);
                // Dimension parameter names are written to the shared static properties here,
                // before panels are collected on the next step.
                SetLengthWidthDepthParametersForPanelsCreation(config, availableGroupingKeys);

                // The factory returns a provider whose result may be null; the null-conditional
                // then leaves panels null, which the empty check below treats the same as an empty
                // list.
                panels = packagesProviderFactory.Provide().Provide()?.ToList();

                if (!panels.IsNullOrEmptyIList())
                {
                    // The configuration is only adjusted once at least one panel was found.
                    config.ManageConfig();

                    if (config.CommonExportRules != null && config.CommonExportRules.ExportAllInstancesVisibleInView)
                    {
                        // With the visible-in-view rule, panels whose element is hidden in the
                        // active view are dropped before sorting and grouping.
                        panels.RemoveAll(x => x.E.IsHidden(_docH.Doc.ActiveView));
                    }

                    panels = ElementsCustomSortByParameter(panels, config, availableGroupingKeys);

                    // A null phase starts the fallback below; packing goes on only if a phase is
                    // set by the end of it.
                    Phase? phase = config.PackagingPlacement.GetPhase(_docH.Doc);

                    if (phase == null)
                    {
                        // When the configuration asks for the current phase, there is nothing to
                        // fall back to, so only the message is shown and phase stays null.
                        if(config.PackagingPlacement.PhaseSettings.PhaseType == Dto.PlacementPhaseType.Current)
                        {
                            MessageBox.Show(string.Format(Ac.Mui.Localization.GetString("messageCouldNotExtractPhaseFromCurrentView", "Can not extract current phase for active view - {0}"),
                                        _docH.Doc.ActiveView?.Name), Ac.Mui.Localization.GetString(GetMlCodeForMessage(_hostType, "commandstart")));
                        }
                        else
                        {
                            // The configured named phase was not found, so the document's current
                            // phase is offered instead.
                            var currentPhase = PhaseUtils.GetCurrentPhase(_docH.Doc);
                            if (currentPhase != null)
                            {
                                // The active phase is used for placement only when the user
                                // answers Yes.
                                if(MessageBox.Show(string.Format(Ac.Mui.Localization.GetString("messageSelectedPhaseNotFoundWouldYouLikeToUseCurrent",
                                    "Select phase '{0}' in configuration was not found. Would You like to use active phase '{1}' for panels placement?"),
                                                                config.PackagingPlacement.PhaseSettings.Name,
                                                                currentPhase.Name), Ac.Mui.Localization.GetString(GetMlCodeForMessage(_hostType, "commandstart")), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                                {
                                    phase = currentPhase;
                                }
                            }
                            else
                            {
                                // No current phase either: message only, and packing is skipped.
                                MessageBox.Show(string.Format(Ac.Mui.Localization.GetString("messageCouldNotExtractPhaseFromCurrentView", "Can not extract current phase for active view - {0}"),
                                        _docH.Doc.ActiveView?.Name), Ac.Mui.Localization.GetString(GetMlCodeForMessage(_hostType, "commandstart")));
                            }
                        }
                    }

                    // Without a phase nothing is packed, but the transaction and group are still
                    // committed with rollBack false.
                    if (phase != null)
                    {
                        GroupingKeysProvider groupingKeysProvider = new GroupingKeysProvider(_docH, _hostType, config.CommonExportRules.ExportAllInstancesVisibleInView);
                        // When GroupBy or its key list is null, the whole GroupBy is replaced with
                        // fresh default settings, so later code can read it without null checks.
                        if (config.GroupBy?.GroupingKeys == null)
                        {
                            config.GroupBy = new GroupingSettings();
                        }
                        // Key providers must be attached to the grouping settings before the
                        // grouper copies them in ConstructGrouper.
                        groupingKeysProvider.AssignKeyProviderForGroupingKeySetting(config.GroupBy);

                        // The checker returns a new list, which may be shorter or empty, so the
                        // emptiness test is repeated after the framing fix.
                        panels = new CollectedPanelCheckerForNotEmptyDimesnsions(_docH, config, _hostType).Provide(panels);
                        // Dimensions are swapped after checking and before grouping, so groups and
                        // packages see the swapped width and height.
                        FixPanelsIfBeamsAreRotated(panels, config);
                        if (!panels.IsNullOrEmptyIList())
                        {
                            var grouper = ConstructGrouper(_hostType, _docH, config, groupingKeysProvider);
                            var packager = ConstructPackager(config);
                            var packer = new PanelAssemblyPacker( 
                                                       _docH, 
                                                       _hostType,
                                                       grouper,
                                                       config, 
                                                       new AssemblyPanelTypeProvider(_docH, new PanelNameProvider()),
                                                       packager,
                                                       new PackagesCombinerIfPossibleToJoinTwo());
                            // Panels reach the packer in the order left by the custom sort.
                            packer.Pack(panels);
                        }
                    }
                }
                else if (_hostType != HostType.StructuralIsolatedFoundation &&
                         _hostType != HostType.FloorFoundation &&
                         _hostType != HostType.WallFoundation &&
                         _hostType != HostType.RoofFoundation)
                {
                    MessageBox.Show(Ac.Mui.Localization.GetString(GetMlCodeForMessage(_hostType, "nopanels")),
                        Ac.Mui.Localization.GetString(GetMlCodeForMessage(_hostType, "commandstart")));
                }
            }

        }
        catch (System.Exception ex)
        {
            // A cancelled Revit operation ends the command quietly and keeps the work; any other
            // exception is shown and rolls back both the transaction and the group.
            rollBack = !(ex is Autodesk.Revit.Exceptions.OperationCanceledException);
            if (rollBack)
            {
                Autodesk.Revit.UI.TaskDialog.Show("Error", ex.Message);
            }
        }
        // The inner transaction must be closed before its enclosing group.
        _docH.CommitTransaction(false, rollBack);
        _docH.CommitTransactionGroup(rollBack);
    }

    /// <summary>
    /// Only structural framing is changed here. In both the horizontal and vertical stack
    /// orientation, a panel whose W exceeds H has the two values exchanged, so afterwards W is at
    /// most H. For example, W=200, H=100 becomes W=100, H=200. Any other orientation leaves panels
    /// unchanged.
    /// </summary>
    private void FixPanelsIfBeamsAreRotated(List<IPanelAssembly> panels, PackagingConfig config)
    {
        if (_hostType == HostType.StructuralFraming)
        {
            // The orientation comes from the framing stack setting, not from the wall, floor, roof
            // or part settings.
            bool inStackHorisontal = config.StructuralFramingStackSetting.Orientation.Orientation == EvdaNex.PanelPacker.Dto.StackOrientation.Horizontal;
            bool inStackVertical = config.StructuralFramingStackSetting.Orientation.Orientation == EvdaNex.PanelPacker.Dto.StackOrientation.Vertical;

            for (int i = 0; i < panels.Count; i++)
            {
                IPanelAssembly panel = panels[i];
                if (inStackHorisontal && panel.W > panel.H)
                {
                    var h = panel.W;
                    panel.W = panel.H;
                    panel.H = h;
                }
                else if (inStackVertical && panel.W > panel.H)
                {
                    var h = panel.W;
                    panel.W = panel.H;
                    panel.H = h;
                }
            }
        }
    }

    /// <summary>
    /// When sorting is enabled and the configured parameter GUID matches an available key, each
    /// panel's value for that parameter is read as a string, stored in SortBy, and the list is
    /// reordered. OrderBy is stable, so panels with equal keys keep the order they had after the
    /// visibility filter. With sorting off or no matching key, the list is returned as given.
    /// </summary>
    private static List<IPanelAssembly>? ElementsCustomSortByParameter(List<IPanelAssembly>? panels, PackagingConfig config, List<IKeyProvider<IPanelAssembly>> availableGroupingKeys)
    {
        if (config.ElementsSortParameterEnabled)
        {
            var parameter = availableGroupingKeys.FirstOrDefault(x => x.Guid == config.ElementsSortParameterId);
            if (parameter != null)
            {
                // Key names carry a suffix after a colon; only the trimmed part before the first
                // colon is used as the parameter name, so "Mark : Text" searches for "Mark".
                var parameterProvider = new ParameterByParameterNameProviderAndSharedOrNot(parameter.Name.Split(':').FirstOrDefault().Trim(), true);
                parameterProvider.SearchByNameIfNone();

                var keySetter = new BimCore.Services.Parameters.ParameterValues.String.StringAsValueProviders(parameterProvider); 

                for (int i = 0; i < panels.Count; i++)
                {
                    // Each panel is expected to be a PanelAssembly, because only that type holds
                    // SortBy.
                    var panel = panels[i] as Models.Implementations.PanelAssembly;
                    var key = keySetter.Provide(panel.E).ToString();

                    panel.SortBy = key;
                }

                var comparer = new Utilities.Comparers.StringComparerAsInt();
                // Keys are compared by StringComparerAsInt instead of the default string comparer.
                panels = panels?.OrderBy(x => (x as Models.Implementations.PanelAssembly).SortBy, comparer).ToList();
            }
        }

        return panels;
    }

    /// <summary>
    /// Each of the four setters acts for its own host types only, and those sets do not overlap, so
    /// at most one of them writes the names. For structural framing none applies and the static
    /// names are left untouched.
    /// </summary>
    private void SetLengthWidthDepthParametersForPanelsCreation(PackagingConfig config, List<IKeyProvider<IPanelAssembly>> availableGroupingKeys)
    {
        SetWallHostParameters(config, availableGroupingKeys, config.WallsStackConfig.ExternalWallsSetting);
        SetFloorHostParameters(config, availableGroupingKeys, config.FloorsStackSettings);
        SetRoofHostParameters(config, availableGroupingKeys, config.RoofsStackSettings);
        SetPartHostParameters(config, availableGroupingKeys, config.PartsStackSettings);
    }

    /// <summary>
    /// For walls and wall foundations, horizontal stacking takes the plain height, width and length
    /// parameters and then swaps height and width, while vertical stacking takes the vertical
    /// parameters unswapped.
    /// </summary>
    private void SetWallHostParameters(PackagingConfig config, List<IKeyProvider<IPanelAssembly>> availableGroupingKeys, StackSettings hostSettings)
    {
        if (_hostType == HostType.WallFoundation || _hostType == HostType.Wall)
        {
            if (config.WallsStackConfig.ExternalWallsSetting.Orientation.Orientation == EvdaNex.PanelPacker.Dto.StackOrientation.Horizontal)
            {
                SetParametersForHost(availableGroupingKeys, hostSettings.ParamHeight, hostSettings.ParamWidth, hostSettings.ParamLength);
                SwitchHeightAndWidthParameters();
            }
            else if (config.WallsStackConfig.ExternalWallsSetting.Orientation.Orientation == EvdaNex.PanelPacker.Dto.StackOrientation.Vertical)
            {
                SetParametersForHost(availableGroupingKeys, hostSettings.ParamVerticalHeight, hostSettings.ParamVerticalWidth, hostSettings.ParamVerticalLength);
            }
        }
    }

    /// <summary>
    /// For floors the swap goes the other way round from walls: horizontal stacking is unswapped,
    /// and vertical stacking swaps height and width after setting the vertical parameters.
    /// </summary>
    private void SetFloorHostParameters(PackagingConfig config, List<IKeyProvider<IPanelAssembly>> availableGroupingKeys, StackSettings hostSettings)
    {
        if (_hostType == HostType.Floor || _hostType == HostType.FloorFoundation)
        {
            if (config.FloorsStackSettings.Orientation.Orientation == EvdaNex.PanelPacker.Dto.StackOrientation.Horizontal)
            {
                SetParametersForHost(availableGroupingKeys, hostSettings.ParamHeight, hostSettings.ParamWidth, hostSettings.ParamLength);
            }
            else if (config.FloorsStackSettings.Orientation.Orientation == EvdaNex.PanelPacker.Dto.StackOrientation.Vertical)
            {
                SetParametersForHost(availableGroupingKeys, hostSettings.ParamVerticalHeight, hostSettings.ParamVerticalWidth, hostSettings.ParamVerticalLength);
                SwitchHeightAndWidthParameters();
            }
        }
    }

    /// <summary>
    /// Roofs follow the wall pattern: the swap comes with horizontal stacking, not with vertical.
    /// </summary>
    private void SetRoofHostParameters(PackagingConfig config, List<IKeyProvider<IPanelAssembly>> availableGroupingKeys, StackSettings hostSettings)
    {
        if (_hostType == HostType.Roof || _hostType == HostType.RoofFoundation)
        {
            if (config.RoofsStackSettings.Orientation.Orientation == EvdaNex.PanelPacker.Dto.StackOrientation.Horizontal)
            {
                SetParametersForHost(availableGroupingKeys, hostSettings.ParamHeight, hostSettings.ParamWidth, hostSettings.ParamLength);
                SwitchHeightAndWidthParameters();
            }
            else if (config.RoofsStackSettings.Orientation.Orientation == EvdaNex.PanelPacker.Dto.StackOrientation.Vertical)
            {
                SetParametersForHost(availableGroupingKeys, hostSettings.ParamVerticalHeight, hostSettings.ParamVerticalWidth, hostSettings.ParamVerticalLength);
            }
        }
    }

    /// <summary>
    /// Parts and isolated structural foundations follow the floor pattern: the swap comes with
    /// vertical stacking.
    /// </summary>
    private void SetPartHostParameters(PackagingConfig config, List<IKeyProvider<IPanelAssembly>> availableGroupingKeys, StackSettings hostSettings)
    {
        if (_hostType == HostType.Part || _hostType == HostType.StructuralIsolatedFoundation)
        {
            if (config.PartsStackSettings.Orientation.Orientation == EvdaNex.PanelPacker.Dto.StackOrientation.Horizontal)
            {
                SetParametersForHost(availableGroupingKeys, hostSettings.ParamHeight, hostSettings.ParamWidth, hostSettings.ParamLength);
            }
            else if (config.PartsStackSettings.Orientation.Orientation == EvdaNex.PanelPacker.Dto.StackOrientation.Vertical)
            {
                SetParametersForHost(availableGroupingKeys, hostSettings.ParamVerticalHeight, hostSettings.ParamVerticalWidth, hostSettings.ParamVerticalLength);
                SwitchHeightAndWidthParameters();
            }
        }
    }

    /// <summary>
    /// Exchanges the two static names set just before; for example Height "A" and Width "B" become
    /// Height "B" and Width "A". It must run after SetParametersForHost, or the next set would
    /// overwrite it.
    /// </summary>
    private static void SwitchHeightAndWidthParameters()
    {
        var h = HostAssemblyElementsProviderFactory.HeightParamName;
        HostAssemblyElementsProviderFactory.HeightParamName = HostAssemblyElementsProviderFactory.WidthParamName;
        HostAssemblyElementsProviderFactory.WidthParamName = h;

    }

    /// <summary>
    /// Each GUID is matched against the available keys by its string form; when no key matches,
    /// that static name becomes null. A matched name keeps only its trimmed text before the first
    /// colon.
    /// </summary>
    private static void SetParametersForHost(List<IKeyProvider<IPanelAssembly>> availableGroupingKeys, EvdaNex.Revit.FramingExtensions4D.Classes.WorkShop.VM.GuidAndName height, EvdaNex.Revit.FramingExtensions4D.Classes.WorkShop.VM.GuidAndName width, EvdaNex.Revit.FramingExtensions4D.Classes.WorkShop.VM.GuidAndName length)
    {
        HostAssemblyElementsProviderFactory.HeightParamName = availableGroupingKeys.FirstOrDefault(x => x.Guid == height.GUID.ToString())?.Name.Split(':').FirstOrDefault().Trim();
        HostAssemblyElementsProviderFactory.WidthParamName = availableGroupingKeys.FirstOrDefault(x => x.Guid == width.GUID.ToString())?.Name.Split(':').FirstOrDefault().Trim();
        HostAssemblyElementsProviderFactory.LengthParamName = availableGroupingKeys.FirstOrDefault(x => x.Guid == length.GUID.ToString())?.Name.Split(':').FirstOrDefault().Trim();

    }

    /// <summary>
    /// Configurations are read as XML from the active configured location. The dialog runs in
    /// select mode, and its callback can copy library configurations into the working folder.
    /// </summary>
    private PackagingConfig? SelectConfiguration()
    {
        var sPath = ConfigurePathsController.Create().GetActiveLocation();
        IDirectoryRepository<PackagingConfig> configDirectoryRepository = new XmlDirectoryRepository<PackagingConfig>(sPath, new XmlFullReaderFactory<PackagingConfig>());
        IFactory<IRepository<PackagingConfig>, string> configRepoFactory = new XmlRepositoryFullReaderFactory<PackagingConfig>();
        IProviderAsync<List<DeserializedObjectFromFile<PackagingConfig>>> configFilesProvider
            = new AvailableConfigsProvider<PackagingConfig>(sPath, configRepoFactory, true)
            {
                LoadLibraryConfigsCallBack = new LibraryConfigurationFilesCopier(_docH.Doc).LoadConfigsFromLibraryToWorkingFolder
            };
        IFactory<IRepository<CurrentRepository>, string> initCurrentRepoFactory = new XmlRepositoryFullReaderFactory<CurrentRepository>();
        var currentRepoProvider = new CurrentRepositoryProvider<PackagingConfig>(configDirectoryRepository, initCurrentRepoFactory);
        IConfigurationSelectionViewModel<DeserializedObjectFromFile<PackagingConfig>> vm
            = new ConfigurationSelectionViewModel<PackagingConfig>(
                                                    WorkMode.Select,
                                                    null,
                                                    sPath,
                                                    currentRepoProvider,
                                                    configFilesProvider,
                                                    new PackegingConfigsChecker(),
                                                    new DefaultPackagingConfigFactory(),
                                                    configDirectoryRepository,
                                                    configRepoFactory);
        ConfigSelectionViewShower<DeserializedObjectFromFile<PackagingConfig>> configSelShower =
                new ConfigSelectionViewShower<DeserializedObjectFromFile<PackagingConfig>>();

        if (configSelShower.ShowConfigSelection(vm) == Wpf.Extensions.Base.ViewModelResult.Ok)
        {
            // The chosen configuration is read back from the static current-config holder, not
            // taken from the view model.
            return PackagingConfig.GetCurrentConnfig();
        }
        return null;
    }

    private IPackager ConstructPackager(PackagingConfig config)
    {
        PanelPackageProvider panelPackageProvider = new PanelPackageProvider(_hostType);

        PanelPackageDividerByLenght divider = new PanelPackageDividerByLenght(config);
        PanelPackageDividerByRows dividerByRow = new PanelPackageDividerByRows(config, panelPackageProvider);

        // The length-based and row-based dividers share the same configuration; the sort flag is
        // passed on so the packager knows whether the custom sort was applied.
        return new Packager(divider, dividerByRow, config.ElementsSortParameterEnabled);
    }

    /// <summary>
    /// Builds one key provider per configured grouping key whose GUID exists among the available
    /// keys; unknown GUIDs are skipped. Each copy keeps the source key's value provider and
    /// formatter and adds the split character, split member and letter count from the setting. If
    /// no key results, a single empty key provider is used, so the grouper always gets at least one
    /// key.
    /// </summary>
    private static IGrouper<string, IPanelAssembly> ConstructGrouper(HostType hostType, DocumentContainer docH, PackagingConfig config,
                                                                     GroupingKeysProvider groupingKeysProvider)
    {
        List<IKeyProvider<IPanelAssembly>> outKeys = new List<IKeyProvider<IPanelAssembly>>();
        var availableGroupingKeysPa = groupingKeysProvider.Provide();
        var availableGroupingKeys = availableGroupingKeysPa.ToList();

        if (!availableGroupingKeys.IsNullOrEmptyIList())
        {
            // When the configuration or GroupBy is null, the null-conditional yields null, which
            // the null-coalescing operator turns into false, so no keys are copied.
            if(!config?.GroupBy?.GroupingKeys.IsNullOrEmptyIList() ?? false)
            {
                try
                {
                    foreach (var groupKeySetting in config.GroupBy.GroupingKeys)
                    {
                        var key = availableGroupingKeys.Find(x => x.Guid == groupKeySetting.KeyGuid);

                        if (key != null)
                        {
                            // The found key is cast to ParamInfoKeyProvider to reach its element
                            // value provider; any exception while copying is caught below.
                            var newKey = new ParamInfoKeyProvider<IPanelAssembly>(key.Name, key.Guid, (key as ParamInfoKeyProvider<IPanelAssembly>).KeyValueProviderByElement)
                            {
                                KeyValueFormatter = key.KeyValueFormatter,
                                SplitValueCharacter = groupKeySetting.SplitByCharacter,
                                TakeSplitMember = groupKeySetting.TakeSplitMember,
                                NumberOfLetters = groupKeySetting.NumberOfLetters
                            };

                            outKeys.Add(newKey);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // The error is only shown; keys added before the exception are kept, and
                    // grouping continues with them.
                    Autodesk.Revit.UI.TaskDialog.Show("Error", ex.Message);
                }
            }
        }

        if(outKeys == null || outKeys.Count == 0)
        {
            outKeys = new List<IKeyProvider<IPanelAssembly>>();

            outKeys.Add(new EmptyGenericKeyProvider<IPanelAssembly>());
        }

        return new Grouper<IPanelAssembly>(new GroupKeyConstructor<IPanelAssembly>(outKeys));
    }

    /// <summary>
    /// "hostType", "nopanels" and "selectPanel" have their own key tables. When the action is
    /// anything else, such as "commandstart", or the host type is missing from the matching table,
    /// the command-caption table is used. For example, ("nopanels", WallFoundation) gives
    /// "cPackSelectedWallAssemblies". Host types outside every table fall back to
    /// "cPackAllWallAssemblies".
    /// </summary>
    public static string GetMlCodeForMessage(HostType hostType, string action)
    {
        if(action == "hostType")
        {
            switch (hostType)
            {
                case HostType.Wall:
                case HostType.WallFoundation: return "globalCaptionWall";
                case HostType.Floor:
                case HostType.FloorFoundation: return "globalCaptionFloor";

                case HostType.Roof:
                case HostType.RoofFoundation: return "globalCaptionRoof";

                case HostType.Part:
                case HostType.StructuralIsolatedFoundation: return "globalCaptionPart";

                case HostType.StructuralFraming: return "globalCaptionStructuralFraming";
            }
        }
        else if (action == "nopanels")
        {
            switch (hostType)
            {
                case HostType.Wall: return "messageNoWallAssemblies";
                case HostType.Floor: return "messageNoFloorAssemblies";
                case HostType.Roof: return "messageNoRoofAssemblies";
                case HostType.Part: return "messageNoPartAssemblies";
                case HostType.StructuralFraming: return "messageNoFramingElements";
            }
        }
        else if (action == "selectPanel")
        {
            switch (hostType)
            {
                // Each of the four foundation-like types maps to the same selection prompt key.
                case HostType.WallFoundation: return "messageSelectHostAssemblyPressEscapeToEndSelection";
                case HostType.FloorFoundation: return "messageSelectHostAssemblyPressEscapeToEndSelection";
                case HostType.RoofFoundation: return "messageSelectHostAssemblyPressEscapeToEndSelection";
                case HostType.StructuralIsolatedFoundation: return "messageSelectHostAssemblyPressEscapeToEndSelection";
            }
        }
        
        // All-panel commands map to "cPackAll…" keys, and foundation-like host types map to
        // "cPackSelected…" keys.
        switch (hostType)
        {
            case HostType.Wall: return "cPackAllWallAssemblies";
            case HostType.Floor: return "cPackAllFloorAssemblies";
            case HostType.Roof: return "cPackAllRoofAssemblies";
            case HostType.Part: return "cPackAllPartAssemblies";
            case HostType.StructuralFraming: return "cPackAllStructuralFraming";
            case HostType.WallFoundation: return "cPackSelectedWallAssemblies";
            case HostType.FloorFoundation: return "cPackSelectedFloorAssemblies";
            case HostType.RoofFoundation: return "cPackSelectedRoofAssemblies";
            case HostType.StructuralIsolatedFoundation: return "cPackSelectedPartAssemblies";
        }

        return "cPackAllWallAssemblies";
    }
}
