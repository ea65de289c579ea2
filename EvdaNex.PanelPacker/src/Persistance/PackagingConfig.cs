/*
 * Holds one packaging configuration stored as XML: package type, spacing, grouping, placement,
 * export options, and filter and stack settings for each host. It also holds a factory that builds
 * a single default configuration. GetCurrentConnfig loads the active configuration from the XML
 * directory at the configured active location and hands over that default factory. ManageConfig
 * replaces null sub-settings with new instances; GetStackAlignment and
 * SetAllPackageDimensionsParameters read several of them without checks and rely on this.
 * GetStackSettingsForHost and GetStackAlignment map a host type, including its group-hosted
 * variant, to one stack settings object.
 */
using Autodesk.Revit.DB;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services;
using EvdaNex.Common.Grouping;
using EvdaNex.Repository.Configuration;
using EvdaNex.Repository.Configuration.Interfaces;
using EvdaNex.Repository.Data.Factory.Implemantations;
using EvdaNex.Repository.Repositories.Implementations;
using EvdaNex.Repository.Repositories.Interfaces;
using EvdaNex.PanelPacker.Dto;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Services;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using EvdaNex.Repository.Data.Xml.Implamantations.CollectionRepos.ImplementationsFscore;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using EvdaNex.Repository.Data.Xml.Implamantations.CollectionRepos.ImplementationsFscore.Models.Configuration;
using EvdaNex.CommonControls.Filtering.Implementations.Persistance;
using FilteringRules = EvdaNex.CommonControls.Filtering.Implementations.Persistance.FilteringRules;
using EvdaNex.CommonControls.Services;
using EvdaNex.BimCore.Services;


namespace EvdaNex.PanelPacker.Persistance
{
    /// <summary>
    /// Stack settings are kept for each host family; Slab hosts use PartsStackSettings, and walls
    /// split into external and internal settings.
    /// </summary>
    public class PackagingConfig : IConfiguration, IXmlConfiguration
    {

        /// <summary>
        /// Marked XmlIgnore, so it is never saved or loaded; it keeps the enum's default value
        /// until a caller sets it, and GetStackAlignment reads it.
        /// </summary>
        [XmlIgnore]
        public HostType CallerHostType;

        public string GUID { get; set; }

        public string ConfigurationName { get; set; }
        public string ElementsSortParameterId { get; set; }
        /// <summary>
        /// Sorting is off when the id is null, blank or "-1"; the default factory stores "-1", so a
        /// new default configuration has sorting disabled.
        /// </summary>
        public bool ElementsSortParameterEnabled => !(string.IsNullOrWhiteSpace(ElementsSortParameterId) || ElementsSortParameterId == "-1");

        public PackageType Package { get; set; } 

        public PackageSpacing Spacing { get; set; }

        /// <summary>
        /// SecondarySpacing, CommonExportRules and the five filter rule sets start as new
        /// instances, while the other object-valued settings start null until assigned.
        /// </summary>
        public PackageSecondaryRowSpacing SecondarySpacing { get; set; } = new PackageSecondaryRowSpacing();

        public PackegingSettings PackagingRules { get; set; }
        
        public CommonExportSettings CommonExportRules { get; set; } = new CommonExportSettings();
        public AdditionalExportSettings AdditionalExportRules { get; set; }

        public GroupingSettings GroupBy { get; set; } 

        public PackagingAlgorithm PackagingAlgorithm { get; set; }

        public PackagingPlacementSettings PackagingPlacement { get; set; }

        public FilteringRules WallsFilterRules { get; set; } = new FilteringRules();
        public FilteringRules FloorsFilterRules { get; set; } = new FilteringRules();
        public FilteringRules PartsFilterRules { get; set; } = new FilteringRules();
        public FilteringRules RoofsFilterRules { get; set; } = new FilteringRules();
        public FilteringRules StructuralFramingFilterRules { get; set; } = new FilteringRules();
        public WallsStackSettings WallsStackConfig { get; set; }
        public StackSettings FloorsStackSettings { get; set; }
        public StackSettings RoofsStackSettings { get; set; }
        public StackSettings PartsStackSettings { get; set; }
        public StackSettings StructuralFramingStackSetting { get; set; }

        public bool IsPedefinedConfig { get; set; }
        /// <summary>
        /// Builds the repository chain on every call: a directory repository that reads
        /// PackagingConfig XML from the active location reported by ConfigurePathsController, and a
        /// reader for the CurrentRepository record. The provider then resolves the current
        /// configuration and receives the default factory.
        /// </summary>
        public static PackagingConfig GetCurrentConnfig()
        {
           
            var defFactory = new DefaultPackagingConfigFactory();

            var dirRepo = new XmlDirectoryRepository<PackagingConfig>(ConfigurePathsController.Create().GetActiveLocation(), new XmlFullReaderFactory<PackagingConfig>());

            var currectRepoLoader= new XmlRepositoryFullReaderFactory<CurrentRepository>();

            var curRepo=new CurrentRepositoryProvider<PackagingConfig>(dirRepo,currectRepoLoader);

            return curRepo.GetCurrentRepository(defFactory);
        }
         
        /// <summary>
        /// Fills missing length, height and width parameter GUIDs from the available grouping keys
        /// for external walls, floors, roofs and parts; roofs and parts pass the swap flag.
        /// Internal wall and structural framing settings are not touched. WallsStackConfig must be
        /// non-null. Results are assigned back because a null setting is replaced by a new object.
        /// </summary>
        public  void SetAllPackageDimensionsParameters(List<IKeyProvider<IPanelAssembly>> availableGroupingKeysVms)
        {
            WallsStackConfig.ExternalWallsSetting = StackSettingsSetPackageDimensionsDefaultParameters(availableGroupingKeysVms, WallsStackConfig.ExternalWallsSetting);
           FloorsStackSettings = StackSettingsSetPackageDimensionsDefaultParameters(availableGroupingKeysVms, FloorsStackSettings);
            RoofsStackSettings = StackSettingsSetPackageDimensionsDefaultParameters(availableGroupingKeysVms,RoofsStackSettings , true);
            PartsStackSettings = StackSettingsSetPackageDimensionsDefaultParameters(availableGroupingKeysVms, PartsStackSettings, true);
        }
        /// <summary>
        /// Creates a StackSettings when given null, so the caller must store the return value.
        /// Horizontal and vertical defaults use separate slots, so their order does not change the
        /// result.
        /// </summary>
        private StackSettings StackSettingsSetPackageDimensionsDefaultParameters(List<IKeyProvider<IPanelAssembly>> availableGroupingKeysVms,StackSettings stackSettings, bool swapHeightAndWidth = false)
        {
            if (stackSettings == null)
                stackSettings = new StackSettings();


            SetHorizontalDefaultLengthHeightWidthParameters(availableGroupingKeysVms, stackSettings, swapHeightAndWidth);


            SetVerticalDefaultLengthHeightWidthParameters(availableGroupingKeysVms,  stackSettings ,swapHeightAndWidth);

            return stackSettings;
        }

        /// <summary>
        /// Each slot is filled only while its GUID is null, by an exact name match; if no key
        /// matches, the GUID stays null and a later call tries again. Horizontal mapping: length
        /// from Assembly Length, height from Assembly Width or else Assembly Depth, width from
        /// Assembly Height.
        /// </summary>
        private static void SetHorizontalDefaultLengthHeightWidthParameters(List<IKeyProvider<IPanelAssembly>> availableGroupingKeysVms, StackSettings stackSettings, bool swapHeightAndWidth = false)
        {
            if (stackSettings.ParamLength.GUID == null)
                stackSettings.ParamLength.GUID = availableGroupingKeysVms.
                    FirstOrDefault(x => x.Name.Equals("Assembly Length : Instance Shared"))?.Guid;

            if (stackSettings.ParamHeight.GUID == null)
                stackSettings.ParamHeight.GUID = availableGroupingKeysVms
                    .FirstOrDefault(x => x.Name.Equals("Assembly Width : Instance Shared"))?.Guid
                    ?? availableGroupingKeysVms.FirstOrDefault(x => x.Name.Equals("Assembly Depth : Instance Shared"))?.Guid;

            if (stackSettings.ParamWidth.GUID == null)
            {
                stackSettings.ParamWidth.GUID = availableGroupingKeysVms.
                    FirstOrDefault(x => x.Name.Equals("Assembly Height : Instance Shared"))?.Guid;

                // The swap runs only when the width slot was empty on entry, and it exchanges the
                // GuidAndName objects themselves. For a roof with all slots empty, height first
                // gets the Width key and width the Height key; the swap then leaves height on
                // Assembly Height and width on Assembly Width. If width was already set, no swap
                // happens.
                if(swapHeightAndWidth)
                {
                    var hg = stackSettings.ParamHeight;
                    stackSettings.ParamHeight = stackSettings.ParamWidth;
                    stackSettings.ParamWidth = hg;
                }
            }

            
                
        }

        /// <summary>
        /// Uses the same fill-if-null rule for the vertical slots but the opposite mapping: height
        /// from Assembly Height, width from Assembly Width or else Assembly Depth.
        /// </summary>
        private static void SetVerticalDefaultLengthHeightWidthParameters(List<IKeyProvider<IPanelAssembly>> availableGroupingKeysVms, StackSettings stackSettings, bool swapHeightAndWidth = false)
        {
            if (stackSettings.ParamVerticalLength.GUID == null)
                stackSettings.ParamVerticalLength.GUID = availableGroupingKeysVms.
                    FirstOrDefault(x => x.Name.Equals("Assembly Length : Instance Shared"))?.Guid;

            if (stackSettings.ParamVerticalHeight.GUID == null)
                stackSettings.ParamVerticalHeight.GUID = availableGroupingKeysVms.
                    FirstOrDefault(x => x.Name.Equals("Assembly Height : Instance Shared"))?.Guid;

            if (stackSettings.ParamVerticalWidth.GUID == null)
            {
                stackSettings.ParamVerticalWidth.GUID = availableGroupingKeysVms
                    .FirstOrDefault(x => x.Name.Equals("Assembly Width : Instance Shared"))?.Guid
                   ?? availableGroupingKeysVms.FirstOrDefault(x => x.Name.Equals("Assembly Depth : Instance Shared"))?.Guid;

                // With the swap, roofs and parts end with vertical height on the Width or Depth
                // key and vertical width on Assembly Height, the reverse of their horizontal
                // result.
                if (swapHeightAndWidth)
                {
                    var hg = stackSettings.ParamVerticalHeight;
                    stackSettings.ParamVerticalHeight= stackSettings.ParamVerticalWidth;
                    stackSettings.ParamVerticalWidth = hg;
                }
            }
                
        }

        /// <summary>
        /// Plain and group-hosted variants share one settings object. Any function other than
        /// Interior uses the external wall settings. An unknown host type gets a fresh
        /// StackSettings that is not stored, so changes to it are lost.
        /// </summary>
        public StackSettings GetStackSettingsForHost(HostType hostType, StackFunction function)
        {
            // Walls and structural framing create and store their settings when missing. Floors,
            // roofs and slabs return the property as it is, which can be null unless ManageConfig,
            // the factory or SetAllPackageDimensionsParameters has set it.
            if (hostType == HostType.Wall || hostType == HostType.Wall_HostedByGroup)
            {
                if (WallsStackConfig == null)
                {
                    WallsStackConfig = new WallsStackSettings();
                }
                if (function != StackFunction.Interior)
                {
                    return WallsStackConfig.ExternalWallsSetting;
                }
                else
                {
                    return WallsStackConfig.InternalWallsSetting;
                }
            }
            else if (hostType == HostType.Floor || hostType == HostType.Floor_HostedByGroup)
            {
                return FloorsStackSettings;
            }
            else if (hostType == HostType.Roof || hostType == HostType.Roof_HostedByGroup)
            {
                return RoofsStackSettings;
            }
            else if (hostType == HostType.Slab || hostType == HostType.Slab_HostedByGroup)
            {
                return PartsStackSettings;
            }
            else if (hostType == HostType.StructuralFraming || hostType == HostType.StructuralFraming_HostedByGroup)
            {
                if (StructuralFramingStackSetting == null)
                {
                    StructuralFramingStackSetting = new StackSettings();
                }
                return StructuralFramingStackSetting;
            }
            else
            {
                return new StackSettings();
            }
        }

        /// <summary>
        /// Reads CallerHostType, so that field must be set first. Walls use the external wall
        /// alignment. No null checks are made here, so the matching settings must exist; an
        /// unlisted host type gives Left.
        /// </summary>
        public StackAlignment GetStackAlignment()
        {
            switch (CallerHostType)
            {
                case HostType.Wall:
                case HostType.Wall_HostedByGroup:
                    return WallsStackConfig.ExternalWallsSetting.Alignment.Alignment;
                case HostType.Floor:
                case HostType.Floor_HostedByGroup:
                    return FloorsStackSettings.Alignment.Alignment;
                case HostType.Roof:
                case HostType.Roof_HostedByGroup:
                    return RoofsStackSettings.Alignment.Alignment;
                case HostType.StructuralFraming:
                case HostType.StructuralFraming_HostedByGroup:
                    return StructuralFramingStackSetting.Alignment.Alignment;
                case HostType.Slab:
                case HostType.Slab_HostedByGroup:
                    return PartsStackSettings.Alignment.Alignment;
                default:
                    return StackAlignment.Left;
            }
        }


        /// <summary>
        /// Replaces each null export, grouping, placement, stack and filter setting with a new
        /// default instance and keeps existing values. Package, Spacing, SecondarySpacing,
        /// PackagingRules and PackagingAlgorithm are not checked.
        /// </summary>
        public void ManageConfig()
        {
            if (CommonExportRules == null)
            {
                CommonExportRules = new CommonExportSettings();
            }
            if(AdditionalExportRules == null)
            {
                AdditionalExportRules = new AdditionalExportSettings();
            }
            if(GroupBy == null)
            {
                GroupBy = new GroupingSettings();
            }
            if(PackagingPlacement == null) 
            {
                PackagingPlacement = new PackagingPlacementSettings();
            }
            if(WallsStackConfig == null)
            {
                WallsStackConfig = new WallsStackSettings();
            }
            if(FloorsStackSettings == null)
            {
                FloorsStackSettings = new StackSettings();
            }
            if(RoofsStackSettings == null)
            {
                RoofsStackSettings = new StackSettings();
            }
            if(PartsStackSettings == null)
            {
                PartsStackSettings = new StackSettings();
            }
            if(StructuralFramingStackSetting == null)
            {
                StructuralFramingStackSetting = new StackSettings();
            }
            if(WallsFilterRules== null)
            {
                WallsFilterRules = new FilteringRules();
            }
            if(FloorsFilterRules== null)
            {
                FloorsFilterRules = new FilteringRules();
            }
            if(RoofsFilterRules== null)
            {
                RoofsFilterRules = new FilteringRules();
            }
            if(PartsFilterRules== null)
            {
                PartsFilterRules = new FilteringRules();
            }
            if(StructuralFramingFilterRules== null)
            {
                StructuralFramingFilterRules = new FilteringRules();
            }
        }
    }


    /// <summary>
    /// Supplies a list with exactly one configuration, named Default Configuration, with a fixed
    /// GUID.
    /// </summary>
    public class DefaultPackagingConfigFactory : EvdaNex.Repository.Data.Factory.Interfaces.IFactory<List<PackagingConfig>>
    {
        public List<PackagingConfig> Construct()
        {
            // Sort parameter "-1" disables sorting, all seven spacings share one value, and
            // grouping uses a single key: the GUID of the LevelNamebyZ key provider.
            // PackagingAlgorithm is not set here and stays null.
            var def = new PackagingConfig()
            {
                ConfigurationName = "Default Configuration",
                GUID= "821326B9-348A-4397-8DFE-31009513118F",
                ElementsSortParameterId="-1",
                Package = ConstructDefaultPackageType(),
                Spacing =new PackageSpacing() {
                    BackSpacing = 0.328083989501312,
                    FrontSpacing = 0.328083989501312,
                    ColumnSpacing = 0.328083989501312,
                    RowSpacing = 0.328083989501312,
                    LeftSidesSpacing = 0.328083989501312,
                    StacksSpacing = 0.328083989501312,
                    RightSideSpacing = 0.328083989501312
                },
                SecondarySpacing=new PackageSecondaryRowSpacing(),
                PackagingRules = new PackegingSettings(),
                CommonExportRules = new CommonExportSettings(),
                AdditionalExportRules = new AdditionalExportSettings(),
                GroupBy = new GroupingSettings()
                {
                    GroupingKeys = new List<GroupingKey>()
                    {
                        new GroupingKey()
                        {
                            KeyGuid=EvdaNex.BimCore.Services.GroupingKeys.LevelNamebyZKeyProvider<IPanelAssembly>.GUID
                        }
                    }
                },

                PackagingPlacement = new PackagingPlacementSettings(),
                WallsStackConfig = new WallsStackSettings(),
                FloorsStackSettings = new StackSettings(),
                RoofsStackSettings=new StackSettings(),
                PartsStackSettings=new StackSettings(),
                StructuralFramingStackSetting=new StackSettings(),
                WallsFilterRules=new FilteringRules(),
                FloorsFilterRules = new FilteringRules(),
                RoofsFilterRules = new FilteringRules(),
                PartsFilterRules = new FilteringRules(),
                StructuralFramingFilterRules = new FilteringRules()
            };

            return new List<PackagingConfig> { def };
        }

        /// <summary>
        /// Builds the default package type with a fixed GUID, fixed length, width and height, and a
        /// MaxLoad of 7000; each call returns a new instance.
        /// </summary>
        public static PackageType ConstructDefaultPackageType()
        {
            return new PackageType()
            {
                Name = "Default Truck",
                GUID="C401E95D-53C2-4982-908D-9519287FE7E6",
                PackageSize = new PackageDimmensions()
                {
                    Length = 44.2913385826772,
                    Width = 7.87401574803149,
                    Height = 8.85826771653543,
                    MaxLoad = 7000
                }
            };
        }
        /// <summary>
        /// Returns a new algorithm that carries only a fixed GUID; Construct does not call it.
        /// </summary>
        internal static PackagingAlgorithm ConstructDefaultAlgorithm()
        {
            return new PackagingAlgorithm()
            {
                GUID="60CBD3CD-0F65-4DD0-A8CF-D1E0926168C8"
            };
        }
    }
}
