using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using EvdaNex.BimCore.Services.GroupingKeys;
using EvdaNex.Common.Grouping;
using EvdaNex.CommonControls.Filtering.Implementations.Persistance;
using EvdaNex.CommonControls.Services;
using EvdaNex.PanelPacker.BuisnessLogic;
using EvdaNex.PanelPacker.Commands;
using EvdaNex.PanelPacker.Dto;
using EvdaNex.PanelPacker.Models.Implementations;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.Common.ChainedRules.Interfaces;
using EvdaNex.PanelPacker.Services.AssemblyPlacing;
using EvdaNex.PanelPacker.Services.BinPacking;
using EvdaNex.PanelPacker.Services.Factories;
using EvdaNex.PanelPacker.Services.PanelPackageDivider;
using EvdaNex.PanelPacker.Services.Packaging.Implementations;
using EvdaNex.PanelPacker.Services.PropertiesCollector;
using EvdaNex.PanelPacker.Services.Providers;
using EvdaNex.PanelPacker.Services.Providers.FiltersProviders;
using EvdaNex.PanelPacker.Services.Providers.Grouping;
using EvdaNex.PanelPacker.Services.Providers.PackageProvider;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using Xunit;
using static EvdaNex.PanelPacker.Tests.TestHost;

namespace EvdaNex.PanelPacker.Tests;

/// <summary>The rules packing rests on.</summary>
public class RulesTests
{
    private static IPanelAssembly P(double length, double w = 300, double mass = 100) =>
        new PanelAssembly(null) { Length = Mm(length), W = Mm(w), H = Mm(2000), Mass = mass };

    private static Bin Row(double w, double mass)
    {
        var bin = new Bin(0, 0);
        bin.ItemsAssigned.Add(new Item(0, P(1000, w, mass), 0));
        return bin;
    }

    [Theory]
    [InlineData(6600, 1)] // 6600 + 100 + 6600 mm: exactly the 13300 mm between front and back spacing
    [InlineData(6601, 2)]
    public void Rows_fill_the_usable_stack_length_with_the_column_spacing(double length, int rows)
    {
        var bins = new PanelPackageDividerByLenght(Config()).Provide(new List<IPanelAssembly> { P(length), P(length) });
        Assert.Equal(rows, bins.Count);
        Assert.Equal(rows == 1 ? 13300 : length, Math.Round(bins[0].Employ * Ft, 6));
    }

    [Theory]
    [InlineData(300, 100, 0, 0, 2, 800)]   // width: rows of 300 + 100 mm in 1000 mm
    [InlineData(100, 600, 0, 0, 1, 200)]   // load: rows of 600 kg under 1000 kg
    [InlineData(300, 400, 50, 700, 2, 750)] // every 700 kg a 50 mm secondary spacing replaces the 100 mm row spacing
    [InlineData(250, 100, 10, 350, 2, 700)] // a refused row does not count towards the secondary spacing of the next
    public void Stack_takes_rows_while_width_and_load_last(double w, double mass, double secondary, double secondaryLoad, int taken, double employed)
    {
        var config = Config(c => c.SecondarySpacing = new PackageSecondaryRowSpacing { Spacing = Mm(secondary), SpacingMaxLoad = secondaryLoad });
        var stack = new PanelBinPackageWithMaxLoad(config) { WReject = Mm(1000), MaxLoad = 1000, MaxLoadReject = 1000 };

        var added = Enumerable.Range(0, 4).Count(_ => stack.AddItem(Row(w, mass)));

        Assert.Equal(taken, added);
        Assert.Equal(employed, Math.Round(stack.WEmployed * Ft, 6));
        Assert.Equal(taken * mass, stack.MaxLoadEmployed);
    }

    [Theory]
    [InlineData(StackOrientation.Horizontal, 2700)] // lying panels are stacked up to the truck height
    [InlineData(StackOrientation.Vertical, 2200)]   // standing panels side by side across the width less the side spacings
    public void Stack_room_follows_the_host_orientation(StackOrientation orientation, double room)
    {
        var config = Config(c => { c.ManageConfig(); c.WallsStackConfig.ExternalWallsSetting.Orientation.Orientation = orientation; });
        Assert.Equal(room, Math.Round(new PanelPackageProvider(HostType.Wall).Provide(config).WReject * Ft, 6));
    }

    [Theory]
    [InlineData(typeof(AssemblyTypePlacerHorizontal))]
    [InlineData(typeof(AssemblyTypePlacerVertical))]
    public void Placer_without_a_point_places_nothing(Type placer)
    {
        var m = new Model();
        var assemblyTypePlacer = (IAssemblyTypePlacer)Activator.CreateInstance(placer, m.DocH, Config(c => c.ManageConfig()), null, 1);
        Assert.Empty(assemblyTypePlacer.Place(new List<Bin> { Row(300, 100) }));
    }

    [Fact]
    public void Size_collectors_hand_the_panel_on_to_their_next_step()
    {
        var m = new Model();
        var panel = new PanelAssembly(m.Panel(6000, 2000, 300, 1000));
        HostAssemblyElementsProviderFactory.HeightParamName = HostAssemblyElementsProviderFactory.WidthParamName =
            HostAssemblyElementsProviderFactory.LengthParamName = null;
        foreach (var collector in new IParameterValueCollector<IPanelAssembly, Autodesk.Revit.DB.Element, Autodesk.Revit.DB.Parameter, object>[]
                     { new HostAssemblyHeightWidthLength(null), new FamingElementDimProperties(m.DocH) })
        {
            panel.Mass = 0;
            collector.NextStep = new HostAssemblyWeight();
            collector.Collect(panel);
            Assert.Equal(1000, panel.Mass);
        }
    }

    [Fact]
    public void Combiner_joins_a_stack_with_one_that_has_room_for_it()
    {
        var config = Config();
        PanelBinPackageWithMaxLoad Stack(double employed) =>
            new(config) { WEmployed = employed, WReject = 1000 - employed, MaxLoadEmployed = 100, MaxLoadReject = 900, Items = { new Bin(0, 0) } };
        // 600 and 300 share a stack of 1000; 700 has no partner left.
        var joined = new PackagesCombinerIfPossibleToJoinTwo().Provide(new List<IPackage<Bin>> { Stack(600), Stack(300), Stack(700) });
        Assert.Equal(new[] { 2, 1 }, joined.Select(x => x.Items.Count));
    }

    [Theory]
    [InlineData("-", 2, 1, "-A:2 -B:1")]
    [InlineData("-", 1, 0, "-W:3")]
    [InlineData("", 1, 3, "-W-A:2 -W-B:1")]
    public void Grouping_key_takes_the_split_member_and_its_first_letters(string split, int member, int letters, string groups)
    {
        var m = new Model();
        var panels = new[] { "W-A1", "W-A2", "W-B1" }.Select(x => m.Panel(6000, 2000, 300, 1000, mark: x)).ToList();
        var keys = new GroupingKeysProvider(m.DocH, HostType.Wall, true);
        var config = Config(c => c.GroupBy.GroupingKeys = new List<GroupingKey>
            { new() { KeyGuid = keys.Provide().First(k => k.Name.StartsWith("Mark")).Guid, SplitByCharacter = split, TakeSplitMember = member, NumberOfLetters = letters } });

        var grouper = (IGrouper<string, IPanelAssembly>)Call(null, "ConstructGrouper", HostType.Wall, m.DocH, config, keys);
        var grouped = grouper.Group(panels.Select(x => (IPanelAssembly)new PanelAssembly(x)).ToList());

        Assert.Equal(groups, string.Join(" ", grouped.Select(g => $"{g.Key}:{g.Count()}")));
    }

    [Fact]
    public void Sort_parameter_orders_panels_as_numbers_and_rows_keep_that_order()
    {
        var m = new Model();
        m.Panel(9000, 2000, 300, 1000, mark: "10");
        m.Panel(7000, 2000, 300, 1000, mark: "2");
        m.Panel(8000, 2000, 300, 1000, mark: "9");
        var keys = new GroupingKeysProvider(m.DocH, HostType.Undefined, true).Provide();
        var config = Config(c => c.ElementsSortParameterId = keys.First(k => k.Name.StartsWith("Mark")).Guid);
        var panels = new PanelsProviderFactory(m.DocH, HostType.Wall, true).Provide().Provide().ToList();

        panels = (List<IPanelAssembly>)Call(null, "ElementsCustomSortByParameter", panels, config, keys);
        var rows = new PanelPackageDividerByLenght(config).Provide(panels);

        Assert.Equal(new[] { "2", "9", "10" }, panels.Select(p => Text(p.E, "Mark")));
        Assert.Equal(new[] { "2", "9", "10" }, rows.Select(r => Text(r.ItemsAssigned.Single().Panel.E, "Mark")));
    }

    [Theory]
    [InlineData(HostType.Wall, StackOrientation.Horizontal, "Assembly Height", "Assembly Width")]
    [InlineData(HostType.Wall, StackOrientation.Vertical, "Assembly Height", "Assembly Width")]
    [InlineData(HostType.Floor, StackOrientation.Horizontal, "Assembly Width", "Assembly Height")]
    [InlineData(HostType.Floor, StackOrientation.Vertical, "Assembly Width", "Assembly Height")]
    [InlineData(HostType.Roof, StackOrientation.Horizontal, "Assembly Width", "Assembly Height")]
    [InlineData(HostType.Roof, StackOrientation.Vertical, "Assembly Width", "Assembly Height")]
    [InlineData(HostType.Part, StackOrientation.Horizontal, "Assembly Height", "Assembly Width")]
    [InlineData(HostType.Part, StackOrientation.Vertical, "Assembly Height", "Assembly Width")]
    public void Panel_height_and_width_parameters_per_host_and_orientation(HostType host, StackOrientation orientation, string height, string width)
    {
        var m = new Model();
        m.Panel(6000, 2000, 300, 1000);
        var config = Config(c => { c.ManageConfig(); c.GetStackSettingsForHost(host, StackFunction.Exterior).Orientation.Orientation = orientation; });
        var keys = new GroupingKeysProvider(m.DocH, HostType.Undefined, true).Provide();
        HostAssemblyElementsProviderFactory.HeightParamName = HostAssemblyElementsProviderFactory.WidthParamName = null;

        config.SetAllPackageDimensionsParameters(keys);
        Call(new AssemblyPanelsPacker(m.DocH, host), "SetLengthWidthDepthParametersForPanelsCreation", config, keys);

        Assert.Equal((height, width, "Assembly Length"), (HostAssemblyElementsProviderFactory.HeightParamName,
            HostAssemblyElementsProviderFactory.WidthParamName, HostAssemblyElementsProviderFactory.LengthParamName));
    }

    [Fact]
    public void Default_configuration_is_the_standard_truck_grouped_by_level_and_made_current_in_an_empty_folder()
    {
        var config = Assert.Single(new DefaultPackagingConfigFactory().Construct());
        var size = config.Package.PackageSize;
        Assert.Equal(new[] { 13500d, 2400, 2700 }, new[] { size.Length, size.Width, size.Height }.Select(x => Math.Round(x * Ft)));
        Assert.Equal(7000, size.MaxLoad);
        Assert.False(config.ElementsSortParameterEnabled);
        Assert.Equal(LevelNamebyZKeyProvider<IPanelAssembly>.GUID, Assert.Single(config.GroupBy.GroupingKeys).KeyGuid);

        StartBehindLicence(new cEHelp());
        var folder = NewFolder();
        ConfigurePathsController.Create().SetActiveLocation(folder);
        Assert.Equal("Default Configuration", PackagingConfig.GetCurrentConnfig().ConfigurationName);
        Assert.Contains(Directory.GetFiles(folder), f => File.ReadAllText(f).Contains("821326B9-348A-4397-8DFE-31009513118F"));
    }

    [Fact]
    public void ManageConfig_fills_the_missing_sections_and_keeps_the_others()
    {
        var floors = new StackSettings();
        var config = new PackagingConfig { FloorsStackSettings = floors, CommonExportRules = null, WallsFilterRules = null };
        config.ManageConfig();
        Assert.Same(floors, config.FloorsStackSettings);
        Assert.All(new object[] { config.CommonExportRules, config.AdditionalExportRules, config.GroupBy, config.PackagingPlacement,
            config.WallsStackConfig, config.RoofsStackSettings, config.PartsStackSettings, config.StructuralFramingStackSetting,
            config.WallsFilterRules, config.FloorsFilterRules, config.RoofsFilterRules, config.PartsFilterRules, config.StructuralFramingFilterRules }, Assert.NotNull);
    }

    [Theory]
    [InlineData(typeof(cPackAllWallAssemblies), HostType.Wall, typeof(HostAssembliesProvider), typeof(HostAssemblyLength))]
    [InlineData(typeof(cPackAllFloorAssemblies), HostType.Floor, typeof(HostAssembliesProvider), typeof(HostAssemblyLength))]
    [InlineData(typeof(cPackAllRoofAssemblies), HostType.Roof, typeof(HostAssembliesProvider), typeof(HostAssemblyLength))]
    [InlineData(typeof(cPackAllPartAssemblies), HostType.Assembly, typeof(HostAssembliesProvider), typeof(HostAssemblyHeightWidthLength))]
    [InlineData(typeof(cPackAllStructuralFraming), HostType.StructuralFraming, typeof(HostAssembliesProvider), typeof(FamingElementDimProperties))]
    [InlineData(typeof(cPackSelectedWallAssemblies), HostType.WallSelected, typeof(SelectedHostAssembliesProvider), typeof(HostAssemblyLength))]
    [InlineData(typeof(cPackSelectedFloorAssemblies), HostType.FloorSelected, typeof(SelectedHostAssembliesProvider), typeof(HostAssemblyLength))]
    [InlineData(typeof(cPackSelectedRoofAssemblies), HostType.RoofSelected, typeof(SelectedHostAssembliesProvider), typeof(HostAssemblyLength))]
    [InlineData(typeof(cPackSelectedPartAssemblies), HostType.AssemblySelected, typeof(SelectedHostAssembliesProvider), typeof(HostAssemblyHeightWidthLength))]
    public void Host_type_of_each_command_routes_to_its_panel_provider(Type command, HostType host, Type provider, Type collector)
    {
        Assert.Equal(command.Name, AssemblyPanelsPacker.GetMlCodeForMessage(host, "commandstart"));
        var panels = new PanelsProviderFactory(new Model().DocH, host, true).Provide();
        Assert.IsType(provider, panels);
        Assert.IsType(collector, provider.GetField("_collector", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(panels));
    }

    [Fact]
    public void Filter_rules_of_the_host_decide_which_panels_are_packed()
    {
        var m = new Model();
        var wall = m.Panel(6000, 2000, 300, 1000);
        var floor = m.Panel(6000, 300, 2000, 1000, framing: "Floor");
        var name = AssembliesFiltersProvider.CollectAvailableFilters(m.DocH, true).First(f => f.Name.StartsWith("Framing")).Name;
        var config = Config(c => c.WallsFilterRules.Filters[0] = new PersitedFilterWithBooleanOperation { FilterName = name, Comparison = FilterComparison.Equal, Value = "Wall" });

        var walls = new PanelsFiltersFactory(m.DocH, config).Provide(HostType.Wall);
        var floors = new PanelsFiltersFactory(m.DocH, config).Provide(HostType.Floor);

        Assert.Equal((true, false), (walls.Belongs(wall), walls.Belongs(floor)));
        Assert.Equal((true, true), (floors.Belongs(wall), floors.Belongs(floor)));
    }

    [Theory]
    [InlineData(HostType.Wall, StackFunction.Exterior, "ExternalWalls")]
    [InlineData(HostType.WallSelected, StackFunction.Exterior, "ExternalWalls")]
    [InlineData(HostType.Wall, StackFunction.Interior, "InternalWalls")]
    [InlineData(HostType.Floor, StackFunction.Exterior, "Floors")]
    [InlineData(HostType.RoofSelected, StackFunction.Exterior, "Roofs")]
    [InlineData(HostType.Assembly, StackFunction.Exterior, "Parts")]
    [InlineData(HostType.AssemblySelected, StackFunction.Exterior, "Parts")]
    [InlineData(HostType.StructuralFraming, StackFunction.Exterior, "StructuralFraming")]
    public void Stack_settings_are_those_of_the_host(HostType host, StackFunction function, string section)
    {
        var config = Config(c => c.ManageConfig());
        var expected = section switch
        {
            "ExternalWalls" => config.WallsStackConfig.ExternalWallsSetting,
            "InternalWalls" => config.WallsStackConfig.InternalWallsSetting,
            "Floors" => config.FloorsStackSettings,
            "Roofs" => config.RoofsStackSettings,
            "Parts" => config.PartsStackSettings,
            _ => config.StructuralFramingStackSetting
        };
        Assert.Same(expected, config.GetStackSettingsForHost(host, function));
    }

    [Fact]
    public void Localisation_gives_the_text_then_the_default_then_the_key()
    {
        var language = Ac.Mui.Localization.Language;
        try
        {
            var addIn = typeof(Core).Assembly;
            Ac.Mui.Localization.Language = "de";
            Assert.Equal("Pack All Wall Assemblies", Ac.Mui.Localization.GetString(addIn, "cPackAllWallAssemblies", "x"));
            Assert.Equal("Default text", Ac.Mui.Localization.GetString(addIn, "noSuchKeyAnywhere", "Default text"));
            Assert.Equal("noSuchKeyAnywhere", Ac.Mui.Localization.GetString("noSuchKeyAnywhere"));
        }
        finally { Ac.Mui.Localization.Language = language; }
    }
}
