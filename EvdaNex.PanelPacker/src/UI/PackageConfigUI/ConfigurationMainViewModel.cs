using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.Common.Model;
using EvdaNex.CommonControls.Filtering.ViewModels;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.Providers.FiltersProviders;
using EvdaNex.PanelPacker.Services.Providers.Grouping;
using EvdaNex.PanelPacker.UI.GroupBySettingsUI;
using EvdaNex.PanelPacker.UI.SortBySettingsUI;
using EvdaNex.PanelPacker.UI.StackDimmensionsUI;
using EvdaNex.PanelPacker.UI.StackPlacementUI;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using EvdaNex.Wpf.Extensions.Base;
using FrameRT = EvdaNex.Revit.FramingExtensions4D.Classes.Utils.ElementFiltering.FramingAvailableFiltersCollector;

namespace EvdaNex.PanelPacker.UI.PackageConfigUI
{
    /// <summary>
    /// The data of every configuration tab: one settings view model per area, each editing the
    /// bound configuration in place.
    /// </summary>
    public class ConfigurationMainViewModel : ViewModelBase
    {
        private readonly DocumentContainer _docH;
        private PackagingConfig _currentConfig;
        private GroupBySettingsViewModel _groupBySettingsVM;
        private ElementsSortSettingsViewModel _elementsSortSettingsVM;
        private PackageDimmensionsViewModel _packageDimmensionsVM;
        private PackageSpacingViewModel _packageSpacingVM;
        private PackageSecondarySpacingViewModel _packageSecondarySpacingVM;
        private PackagingPlacementSelectionViewModel _packagingPlacementSelectionVM;
        private FilteringVM<Element, Parameter> _wallsFilteringVM;
        private FilteringVM<Element, Parameter> _floorsFilteringVM;
        private FilteringVM<Element, Parameter> _roofsFilteringVM;
        private FilteringVM<Element, Parameter> _partsFilteringVM;
        private FilteringVM<Element, Parameter> _structuralFramingFilteringVM;

        public ConfigurationMainViewModel(DocumentContainer docH)
        {
            _docH = docH;
        }

        public PackagingConfig CurrentConfig { get => _currentConfig; private set => SetProperty(ref _currentConfig, value); }
        public GroupBySettingsViewModel GroupBySettingsVM { get => _groupBySettingsVM; private set => SetProperty(ref _groupBySettingsVM, value); }
        public ElementsSortSettingsViewModel ElementsSortSettingsVM { get => _elementsSortSettingsVM; private set => SetProperty(ref _elementsSortSettingsVM, value); }
        public PackageDimmensionsViewModel PackageDimmensionsVM { get => _packageDimmensionsVM; private set => SetProperty(ref _packageDimmensionsVM, value); }
        public PackageSpacingViewModel PackageSpacingVM { get => _packageSpacingVM; private set => SetProperty(ref _packageSpacingVM, value); }
        public PackageSecondarySpacingViewModel PackageSecondarySpacingVM { get => _packageSecondarySpacingVM; private set => SetProperty(ref _packageSecondarySpacingVM, value); }
        public PackagingPlacementSelectionViewModel PackagingPlacementSelectionVM { get => _packagingPlacementSelectionVM; private set => SetProperty(ref _packagingPlacementSelectionVM, value); }
        public FilteringVM<Element, Parameter> WallsFilteringVM { get => _wallsFilteringVM; private set => SetProperty(ref _wallsFilteringVM, value); }
        public FilteringVM<Element, Parameter> FloorsFilteringVM { get => _floorsFilteringVM; private set => SetProperty(ref _floorsFilteringVM, value); }
        public FilteringVM<Element, Parameter> RoofsFilteringVM { get => _roofsFilteringVM; private set => SetProperty(ref _roofsFilteringVM, value); }
        public FilteringVM<Element, Parameter> PartsFilteringVM { get => _partsFilteringVM; private set => SetProperty(ref _partsFilteringVM, value); }
        public FilteringVM<Element, Parameter> StructuralFramingFilteringVM { get => _structuralFramingFilteringVM; private set => SetProperty(ref _structuralFramingFilteringVM, value); }

        /// <summary>
        /// Fills the config's empty sections and builds the view models for it. Grouping keys and
        /// filter values are read from the document's assemblies and framing; if reading fails, the
        /// lists are left empty.
        /// </summary>
        public void BindActiveConfig(PackagingConfig config)
        {
            config.ManageConfig();
            var doc = _docH.Doc;

            var keys = new List<DisplayModel<GroupingKey>>();
            try
            {
                keys = new GroupingKeysProvider(_docH, HostType.Undefined, config.CommonExportRules.ExportAllInstancesVisibleInView).Provide()
                    .Select(x => new DisplayModel<GroupingKey> { Id = x.Guid, Name = x.Name, Value = new GroupingKey { KeyGuid = x.Guid, KeyName = x.Name } })
                    .ToList();
            }
            catch
            {
            }
            GroupBySettingsVM = new GroupBySettingsViewModel(keys, config.GroupBy);
            var sortVM = new ElementsSortSettingsViewModel(config);
            sortVM.SetupElementsSortByParamViewModel(keys);
            ElementsSortSettingsVM = sortVM;

            // A view model replaces a missing section with its own object, which is stored back here.
            PackageDimmensionsVM = new PackageDimmensionsViewModel(doc, config.Package);
            config.Package = PackageDimmensionsVM.Package;
            PackageSpacingVM = new PackageSpacingViewModel(doc, config.Spacing);
            config.Spacing = PackageSpacingVM.PackageSpacingSettings;
            PackageSecondarySpacingVM = new PackageSecondarySpacingViewModel(doc, config.SecondarySpacing);
            config.SecondarySpacing = PackageSecondarySpacingVM.PackageSecondarySpacingSettings;
            PackagingPlacementSelectionVM = new PackagingPlacementSelectionViewModel(_docH, config.PackagingPlacement);
            config.PackagingPlacement = PackagingPlacementSelectionVM.PlacementSettings;

            var assemblyFilters = Collect(() => AssembliesFiltersProvider.CollectAvailableFilters(_docH, true));
            WallsFilteringVM = new FilteringVM<Element, Parameter>(config.WallsFilterRules, assemblyFilters);
            FloorsFilteringVM = new FilteringVM<Element, Parameter>(config.FloorsFilterRules, assemblyFilters);
            RoofsFilteringVM = new FilteringVM<Element, Parameter>(config.RoofsFilterRules, assemblyFilters);
            PartsFilteringVM = new FilteringVM<Element, Parameter>(config.PartsFilterRules, assemblyFilters);
            StructuralFramingFilteringVM = new FilteringVM<Element, Parameter>(config.StructuralFramingFilterRules,
                Collect(() => FrameRT.CollectFrameElementAvailableFilters(_docH, true)));

            CurrentConfig = config;
        }

        private static List<IFilterBy<Element, Parameter, object>> Collect(System.Func<List<IFilterBy<Element, Parameter, object>>> collect)
        {
            try
            {
                return collect() ?? new List<IFilterBy<Element, Parameter, object>>();
            }
            catch
            {
                return new List<IFilterBy<Element, Parameter, object>>();
            }
        }
    }
}
