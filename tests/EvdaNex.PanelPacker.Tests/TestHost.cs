using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using EvdaNex.Common.Command;
using EvdaNex.Common.Grouping;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.BuisnessLogic;
using EvdaNex.PanelPacker.Commands;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.Factories;
using EvdaNex.PanelPacker.Services.FailureHandlers;
using EvdaNex.PanelPacker.Services.Packaging.Implementations;
using EvdaNex.PanelPacker.Services.Packaging.Interfaces;
using EvdaNex.PanelPacker.Services.Providers.AssemblyPanelType;
using EvdaNex.PanelPacker.Services.Providers.Grouping;
using EvdaNex.Repository.Data.Factory.Implemantations;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;

namespace EvdaNex.PanelPacker.Tests;

/// <summary>
/// Shared set-up: a per-run application-data folder, the add-in's start behind the licence, a stand-in
/// project laid out with panels, a configuration read from XML, and the packing steps joined as
/// AssemblyPanelsPacker.StartPacking joins them (its dialogs left out).
/// </summary>
internal static class TestHost
{
    public const double Ft = 304.8;
    private static readonly string Root = Path.Combine(Path.GetTempPath(), "PanelPackerTests-" + Guid.NewGuid().ToString("N"));

    static TestHost()
    {
        // The user's application-data folder (configuration paths, shared parameter copy) for this run only.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", NewFolder());
    }

    public static string NewFolder() => Directory.CreateDirectory(Path.Combine(Root, Guid.NewGuid().ToString("N"))).FullName;

    /// <summary>The prologue Core runs once the licence lets it (culture, language, product folder, library path), then the command.</summary>
    public static void StartBehindLicence(ICommandStart command) => new Core { Command = command }.StartProtected();

    /// <summary>The shipped shared parameters (name -> GUID) of the add-in's metric library.</summary>
    public static readonly Dictionary<string, Guid> Shared = File.ReadAllLines(Path.Combine(
            Path.GetDirectoryName(typeof(Core).Assembly.Location)!, "Library", "Metric", "PackerSharedParameters.txt"))
        .Select(l => l.Split('\t')).Where(c => c[0] == "PARAM").ToDictionary(c => c[2], c => Guid.Parse(c[1]));

    public static double Mm(double mm) => mm / Ft;

    public static string Text(Element e, string name) => e.LookupParameter(name)?.AsString();

    /// <summary>A project with two levels (0 and 3 m), and a phase shown in the active view; no "Framing Assembly" family (packing loads it from the library).</summary>
    public sealed class Model
    {
        public readonly Document Doc = new Document("Tower");
        public readonly Phase Phase;
        public readonly UIApplication UiApp;
        public readonly DocumentContainer DocH;

        public Model()
        {
            Doc.Add(new Level { Name = "L1", Elevation = 0 });
            Doc.Add(new Level { Name = "L2", Elevation = Mm(3000) });
            Phase = Doc.Add(new Phase { Name = "New Construction" });
            var view = Doc.Add(new View { Name = "3D" });
            view.AddParameter("Phase", null, Phase.Id);
            Doc.ActiveView = view;
            UiApp = new UIApplication(Doc);
            DocH = new DocumentContainer(UiApp, false, true);
        }

        /// <summary>A framing member (its box gives size and level) with its mass.</summary>
        public FamilyInstance Beam(double l, double w, double h, double mass, double z = 0)
        {
            var beam = Doc.Add(new FamilyInstance(), BuiltInCategory.OST_StructuralFraming);
            beam.SetBoundingBox(new XYZ(0, 0, Mm(z)), new XYZ(Mm(l), Mm(w), Mm(z + h)));
            beam.AddParameter("Framing Member Mass", SpecTypeId.Mass, mass, Shared["Framing Member Mass"]);
            return beam;
        }

        /// <summary>A prefabricated panel: an assembly of one member, with its "Assembly ..." sizes (mm), mass (kg) and host word.</summary>
        public AssemblyInstance Panel(double length, double height, double width, double mass, double z = 0, string framing = "Wall", string mark = null)
        {
            var assembly = Doc.AddAssembly(new[] { Beam(length, width, height, 0, z).Id });
            assembly.AddParameter("Assembly Length", SpecTypeId.Length, Mm(length), Shared["Assembly Length"]);
            assembly.AddParameter("Assembly Height", SpecTypeId.Length, Mm(height), Shared["Assembly Height"]);
            assembly.AddParameter("Assembly Width", SpecTypeId.Length, Mm(width), Shared["Assembly Width"]);
            assembly.AddParameter("Assembly Mass", SpecTypeId.Mass, mass, Shared["Assembly Mass"]);
            assembly.AddParameter("Framing", SpecTypeId.String.Text, framing);
            assembly.AddParameter("Mark", SpecTypeId.String.Text, mark, builtIn: BuiltInParameter.ALL_MODEL_MARK);
            return assembly;
        }

        /// <summary>The stacked panels placed, in creation order.</summary>
        public List<FamilyInstance> Placed => new FilteredElementCollector(Doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
            .Where(x => x.Symbol?.FamilyName == "Framing Assembly").ToList();

        public List<string> AssemblyNames => new FilteredElementCollector(Doc).OfClass(typeof(AssemblyInstance))
            .Select(x => x.Name).Where(x => x.StartsWith("Truck")).ToList();
    }

    public const string ConfigXml = @"<?xml version=""1.0""?>
<PackagingConfig>
  <GUID>5E3D1C9A-1111-4C4C-9A9A-000000000001</GUID>
  <ConfigurationName>Test truck</ConfigurationName>
  <ElementsSortParameterId>-1</ElementsSortParameterId>
  <Package><Name>Truck A</Name>
    <PackageSize><Length>44.2913385826772</Length><Width>7.87401574803149</Width><Height>8.85826771653543</Height><MaxLoad>7000</MaxLoad></PackageSize>
    <StackNumberNaming>Truck</StackNumberNaming></Package>
  <Spacing><FrontSpacing>0.328083989501312</FrontSpacing><BackSpacing>0.328083989501312</BackSpacing>
    <LeftSidesSpacing>0.328083989501312</LeftSidesSpacing><RightSideSpacing>0.328083989501312</RightSideSpacing>
    <ColumnSpacing>0.328083989501312</ColumnSpacing><RowSpacing>0.328083989501312</RowSpacing><StacksSpacing>0.328083989501312</StacksSpacing></Spacing>
  <PackagingRules><JoinPackagesIfPosible>false</JoinPackagesIfPosible></PackagingRules>
  <GroupBy><GroupingKeys><GroupingKey><KeyGuid>D97962DE-F2D8-4642-9EA0-323997753EB3</KeyGuid></GroupingKey></GroupingKeys></GroupBy>
  <WallsStackConfig /><FloorsStackSettings /><RoofsStackSettings /><PartsStackSettings /><StructuralFramingStackSetting />
</PackagingConfig>";

    /// <summary>
    /// The test truck (13.5 x 2.4 x 2.7 m, 7000 kg, 100 mm spacings, grouped by level) read from its XML file
    /// by the project's repository classes, then changed by <paramref name="change"/>.
    /// </summary>
    public static PackagingConfig Config(Action<PackagingConfig> change = null)
    {
        var file = Path.Combine(NewFolder(), "Test truck.xml");
        File.WriteAllText(file, ConfigXml);
        var config = new XmlRepositoryFullReaderFactory<PackagingConfig>().Construct(file).Load();
        change?.Invoke(config);
        return config;
    }

    internal static object Call(object target, string name, params object[] args) =>
        typeof(AssemblyPanelsPacker).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)!.Invoke(target, args);

    /// <summary>
    /// StartPacking's steps after the configuration dialog, in its order, with the picked points queued:
    /// the shared parameters, the dimension parameters, PanelsProviderFactory, the grouping keys,
    /// the hidden panels, the sort, the phase, the beam fix, the grouper and the Packager, and PanelAssemblyPacker.Pack.
    /// CollectedPanelCheckerForNotEmptyDimesnsions.Provide is left out: its body names WPF types (MessageBox,
    /// CncExportLogMainView), which Mono cannot load.
    /// </summary>
    public static void Pack(Model m, HostType host, PackagingConfig config, int points = 4)
    {
        // A fresh session: the static parameter names start from their defaults.
        HostAssemblyElementsProviderFactory.HeightParamName = HostAssemblyElementsProviderFactory.WidthParamName =
            HostAssemblyElementsProviderFactory.LengthParamName = null;
        for (var i = 0; i < points; i++) m.UiApp.ActiveUIDocument.Selection.QueuePoint(new XYZ(0, 100 * i, 0));
        StartBehindLicence(new cEHelp());
        var packer = new AssemblyPanelsPacker(m.DocH, host);
        var visible = config.CommonExportRules.ExportAllInstancesVisibleInView;
        m.DocH.StartTransactionGroup("Pack");
        m.DocH.StartTransaction(mssg: "Pack", failureProcessor: new PackingFailureHandler(), docAssociatedTransaction: null);
        new SharedParametersCreator(m.DocH).CreateParameters();
        var keys = new GroupingKeysProvider(m.DocH, HostType.Undefined, visible).Provide();
        config.SetAllPackageDimensionsParameters(keys);
        Call(packer, "SetLengthWidthDepthParametersForPanelsCreation", config, keys);
        var panels = new PanelsProviderFactory(m.DocH, host, visible).Provide().Provide().ToList();
        config.ManageConfig();
        if (visible) panels.RemoveAll(x => x.E.IsHidden(m.Doc.ActiveView));
        panels = (List<IPanelAssembly>)Call(null, "ElementsCustomSortByParameter", panels, config, keys);
        _ = config.PackagingPlacement.GetPhase(m.Doc) ?? throw new InvalidOperationException("No phase to place in.");
        var groupingKeys = new GroupingKeysProvider(m.DocH, host, visible);
        groupingKeys.AssignKeyProviderForGroupingKeySetting(config.GroupBy);
        Call(packer, "FixPanelsIfBeamsAreRotated", panels, config);
        var grouper = (IGrouper<string, IPanelAssembly>)Call(null, "ConstructGrouper", host, m.DocH, config, groupingKeys);
        new PanelAssemblyPacker(m.DocH, host, grouper, config, new AssemblyPanelTypeProvider(m.DocH, new PanelNameProvider()),
            (IPackager)Call(packer, "ConstructPackager", config), new PackagesCombinerIfPossibleToJoinTwo()).Pack(panels);
        m.DocH.CommitTransaction(false, false);
        m.DocH.CommitTransactionGroup(false);
    }
}
