/*
 * Presents one PackagingConfig as a settings tree and turns the user's edits back into that config
 * for saving. The constructor wraps the config in a ConfigurationMainViewModel, subscribes to its
 * property changes and builds four tree nodes holding eight tabs, all sharing that one view model.
 * Each property change refreshes the tab images by reflection. SaveConfig, SaveAsConfig and
 * RenameConfig first run CollectCurrentConfiguration, which writes grouping keys and filter rules
 * back into the config. They then publish the config as the matching repository event on the
 * aggregator supplied by the caller, so nothing is published if collection throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using Ac.Mui;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;
using EvdaNex.CommonControls.UI.TreeConfiguration;
using EvdaNex.CommonControls.UI.TreeConfiguration.Classes;
using EvdaNex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.Utilities;
using EvdaNex.Wpf.Extensions.ObservableCollections;
using Prism.Events;


namespace EvdaNex.PanelPacker.UI.PackageConfigUI
{
    public class ConfigurationTreeWindowVM : TreeWindowVM
    {
        private DocumentContainer _docH;
        private ConfigurationMainViewModel _mainViewModel;

        /// <summary>
        /// Tabs receive this instance once, in InitTabs, and the PropertyChanged handler is
        /// attached in the constructor, so a value set later is not seen by existing tabs or wired
        /// to SettingsChangeed, though CollectCurrentConfiguration reads it.
        /// </summary>
        public ConfigurationMainViewModel MainViewModel
        {
            get { return _mainViewModel; }
            set { _mainViewModel = value; }
        }
        private string TreeImagesBasePath => @"pack://application:,,,/EvdaNex.Revit.FramingExtensions4D;component\Forms\PartConfiguration\Resources\Images\Tree\";

        /// <summary>
        /// Supplied by the caller and only published to; this class subscribes to nothing on it.
        /// </summary>
        private IEventAggregator _eventAggregator;


        /// <summary>
        /// Order matters: the main view model must exist and be bound to the config before
        /// InitTabs, because each tab captures the MainViewModel value when created and the final
        /// SettingsChangeed call reads it; built later, the tabs would hold null.
        /// </summary>
        public ConfigurationTreeWindowVM(IEventAggregator eventAggregator, DocumentContainer docH, PackagingConfig config) : base(config)
        {
            this._eventAggregator = eventAggregator;
            this._docH = docH;
            this._mainViewModel = new ConfigurationMainViewModel(docH);
            _mainViewModel.BindActiveConfig(config);
            _mainViewModel.PropertyChanged += SettingsChangeed;
            InitTabs();
        }
        /// <summary>
        /// Adds four nodes: Common Settings, Stacking/Loading Settings and Stack Placement with one
        /// tab each, and Stacking/Loading Panels with five, one per element group.
        /// </summary>
        private void InitTabs()
        {
            #region settings
            this.TreeNodes.Add(new TreeViewNodeProvider(Localization.GetString("globalCaptionCommonSettings", "Common Settings"),
                new ObservableCollectionEx<ITreeViewTabProvider>
                {
                    new ConfigurationTreeTab("CommonSettingsTab",Localization.GetString("globalCaptionCommonSettings", "Common Settings"),"")
                    {
                         // Every tab gets the same MainViewModel instance, so an edit on one tab is seen by
                         // all of them and by CollectCurrentConfiguration.
                         TabOutterImageVisible = false,GroupBoxDisplayName = null,Data = MainViewModel
                    }
                },"CommonSettings")
            { ImageResourceName = @"pack://application:,,,/EvdaNex.PanelPacker;component\UI\PackageConfigUI\Resources\Tree\MainSettings.png" });
            #endregion

            //# loading panels
            this.TreeNodes.Add(new TreeViewNodeProvider(Localization.GetString("globalCaptionStackingLoadingPanelsTab", "Stacking/Loading Panels"),
                new ObservableCollectionEx<ITreeViewTabProvider>
                {
                    new ConfigurationTreeTab("WallsStackSettingsTab",Localization.GetString("globalCaptionWalls", "Walls"),"")
                    {
                         // These five tabs match the five filter groups that
                         // CollectCurrentConfiguration writes back: walls, floors, roofs, parts
                         // and structural framing.
                         TabOutterImageVisible = false,GroupBoxDisplayName = null,Data = MainViewModel
                    },
                    new ConfigurationTreeTab("FloorsStackSettingsTab",Localization.GetString("globalCaptionFloors", "Floors"),"")
                    {
                        TabOutterImageVisible = false,GroupBoxDisplayName = null,Data = MainViewModel
                    },
                    new ConfigurationTreeTab("RoofsStackSettingsTab",Localization.GetString("globalCaptionRoofs", "Roofs"),"")
                    {
                        TabOutterImageVisible = false,GroupBoxDisplayName = null,Data = MainViewModel
                    },
                    new ConfigurationTreeTab("PartsStackSettingsTab",Localization.GetString("globalCaptionParts", "Parts"),"")
                    {
                         TabOutterImageVisible = false,GroupBoxDisplayName = null,Data = MainViewModel
                    },
                    new ConfigurationTreeTab("StructuralFramingStackSettingsTab",Localization.GetString("globalCaptionStructuralFraming", "Structural Framing"),"")
                    {
                         TabOutterImageVisible = false,GroupBoxDisplayName = null,Data = MainViewModel
                    }
                },"StackingLoadingPanelsTab")
            {
                ImageResourceName = @"pack://application:,,,/EvdaNex.PanelPacker;component\UI\PackageConfigUI\Resources\Tree\ElementIdTree.png"
                
            });

            //# loading panels stacking
            this.TreeNodes.Add(new TreeViewNodeProvider(Localization.GetString("globalCaptionStackingLoadingSettingsTab", "Stacking/Loading Settings"),
                new ObservableCollectionEx<ITreeViewTabProvider>
                {
                    new ConfigurationTreeTab("StackingLoadingSettingsTab",Localization.GetString("globalCaptionStackingLoadingSettingsTab", "Stacking/Loading Settings"),"")
                    {
                        TabOutterImageVisible = false,GroupBoxDisplayName = null,Data = MainViewModel
                    }
                },"StackingLoadingSettingsTab")
            { ImageResourceName = @"pack://application:,,,/EvdaNex.PanelPacker;component\UI\PackageConfigUI\Resources\Tree\ElementIdTree.png" });



            //# stack placement
            this.TreeNodes.Add(new TreeViewNodeProvider(Localization.GetString("globalCaptionStackPlacementTab", "Stack Placement"),
                new ObservableCollectionEx<ITreeViewTabProvider>
                {
                    new ConfigurationTreeTab("StackPlacementTab",Localization.GetString("globalCaptionStackPlacementTab", "Stack Placement"),"")
                    {

                        TabOutterImageVisible = false,
                        GroupBoxDisplayName = null,
                        Data = MainViewModel
                    }
                },"StackPlacementTab")
            { ImageResourceName = @"pack://application:,,,/EvdaNex.PanelPacker;component\UI\PackageConfigUI\Resources\Tree\MainSettings.png" });


            // Runs once after all nodes exist, so tab images match the initial config before any
            // edit; sender and args can be null because the handler reads neither.
            SettingsChangeed(null, null);
        }

        /// <summary>
        /// Tab types are found by reflection: any tab with a public RefreshTabImages method
        /// receives MainViewModel, and tabs without one are skipped. A failure on one tab does not stop the
        /// rest.
        /// </summary>
        public void SettingsChangeed(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                foreach (var treeNode in this.TreeNodes)
                {
                    foreach (var treeTab in treeNode.TabsProvider)
                    {
                        try
                        {
                            // GetMethod with only a name finds a public method, instance or
                            // static; an overloaded name throws AmbiguousMatchException, and that
                            // lands in the inner catch, so only that tab is skipped.
                            var info = treeTab.GetType().GetMethod("RefreshTabImages");
                            if (info == null)
                                continue;

                            // The array carries the single argument; a RefreshTabImages with no
                            // parameter, more than one, or one of another type makes Invoke throw,
                            // again skipping only that tab.
                            info.Invoke(treeTab, new object[] { this.MainViewModel });
                        }
                        catch 
                        {
                            //ignore
                        }
                    }
                }
            }
            catch 
            {
                //ignore
            }
        }

        /// <summary>
        /// Subscribers receive the live config that the tabs keep editing, so one that holds on to
        /// it sees later edits.
        /// </summary>
        public override void SaveConfig()
        {            
            this._eventAggregator.GetEvent<RepositorySaveEvent<PackagingConfig>>().Publish(CollectCurrentConfiguration());
        }

        public override void SaveAsConfig()
        {
            this._eventAggregator.GetEvent<RepositorySaveAsEvent<PackagingConfig>>().Publish(CollectCurrentConfiguration());
        }

        public override void RenameConfig()
        {
            this._eventAggregator.GetEvent<RepositoryRenameEvent<PackagingConfig>>().Publish(CollectCurrentConfiguration());
        }

        /// <summary>
        /// Copies the UI state back into MainViewModel.CurrentConfig and returns that same object, not a
        /// copy.
        /// </summary>
        public PackagingConfig CollectCurrentConfiguration()
        {
            try
            {
                // GroupBy is replaced on every call, so keys from an earlier collection never pile
                // up; with selected items valued A and B, GroupingKeys ends as [A, B] in
                // SelectedItems order, and with none it stays empty.
                this._mainViewModel.CurrentConfig.GroupBy = new GroupingSettings();
                        
                // The ?. turns a missing GroupBySettingsVM into a null argument for the check
                // instead of an exception at this point.
                if (!CollectionUtils.IsNullOrEmptyIList(_mainViewModel.GroupBySettingsVM?.SelectedItems))
                {
                    foreach (var item in this._mainViewModel.GroupBySettingsVM.SelectedItems)
                        _mainViewModel.CurrentConfig.GroupBy.GroupingKeys.Add(item.Value);

                }
                // Filter1, Filter2 and Filter3 of each filtering view model are converted to their
                // persisted form and written into slots 0, 1 and 2; the target Filters list must
                // already hold at least three entries, or the index assignment throws and the
                // catch below reports it.
                this._mainViewModel.CurrentConfig.WallsFilterRules.Filters[0] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.WallsFilteringVM.Filter1);
                this._mainViewModel.CurrentConfig.WallsFilterRules.Filters[1] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.WallsFilteringVM.Filter2);
                this._mainViewModel.CurrentConfig.WallsFilterRules.Filters[2] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.WallsFilteringVM.Filter3);


                // Floors, roofs, parts and structural framing follow the same three-slot pattern,
                // each reading its own filtering view model.
                this._mainViewModel.CurrentConfig.FloorsFilterRules.Filters[0] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.FloorsFilteringVM.Filter1);
                this._mainViewModel.CurrentConfig.FloorsFilterRules.Filters[1] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.FloorsFilteringVM.Filter2);
                this._mainViewModel.CurrentConfig.FloorsFilterRules.Filters[2] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.FloorsFilteringVM.Filter3);


                this._mainViewModel.CurrentConfig.RoofsFilterRules.Filters[0] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.RoofsFilteringVM.Filter1);
                this._mainViewModel.CurrentConfig.RoofsFilterRules.Filters[1] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.RoofsFilteringVM.Filter2);
                this._mainViewModel.CurrentConfig.RoofsFilterRules.Filters[2] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.RoofsFilteringVM.Filter3);


                this._mainViewModel.CurrentConfig.PartsFilterRules.Filters[0] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.PartsFilteringVM.Filter1);
                this._mainViewModel.CurrentConfig.PartsFilterRules.Filters[1] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.PartsFilteringVM.Filter2);
                this._mainViewModel.CurrentConfig.PartsFilterRules.Filters[2] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.PartsFilteringVM.Filter3);


                this._mainViewModel.CurrentConfig.StructuralFramingFilterRules.Filters[0] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.StructuralFramingFilteringVM.Filter1);
                this._mainViewModel.CurrentConfig.StructuralFramingFilterRules.Filters[1] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.StructuralFramingFilteringVM.Filter2);
                this._mainViewModel.CurrentConfig.StructuralFramingFilterRules.Filters[2] = CommonControls.Filtering.Implementations.Persistance.PersitedFilterWithBooleanOperationManager<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter>.Convert(this._mainViewModel.StructuralFramingFilteringVM.Filter3);

            }
            catch (Exception ex)
            {
                // A failed collection is shown and not passed on, so no partial config is saved.
                Autodesk.Revit.UI.TaskDialog.Show("Error", ex.Message);
                // throw; keeps the original stack trace; the error dialog appears first, and the
                // exception then leaves through SaveConfig, SaveAsConfig or RenameConfig before
                // anything is published.
                throw;
            }
            // Reached only when the grouping keys and all fifteen filter slots, five groups times
            // three, were written.
            return this._mainViewModel.CurrentConfig;

        }

    }
}
