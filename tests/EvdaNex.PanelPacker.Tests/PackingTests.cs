using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using Xunit;
using static EvdaNex.PanelPacker.Tests.TestHost;

namespace EvdaNex.PanelPacker.Tests;

/// <summary>Packing, one test per host kind: the stacks placed, their "FM TR" numbers and the assemblies named.</summary>
public class PackingTests
{
    private static double MmOf(Element e, string name) => System.Math.Round(e.LookupParameter(name).AsDouble() * Ft);

    private static IEnumerable<string> Numbers(IEnumerable<Element> elements, string name = "FM TR Number") => elements.Select(e => Text(e, name));

    [Fact]
    public void Walls_are_stacked_in_one_truck_per_level_in_rows_of_the_usable_length()
    {
        var m = new Model();
        var walls = new[] { m.Panel(6000, 2000, 300, 1000), m.Panel(6000, 2000, 300, 1000), m.Panel(6000, 2000, 300, 1000),
            m.Panel(5000, 2000, 300, 1000, z: 3000) };

        Pack(m, HostType.Wall, Config());

        Assert.Equal(new[] { "1", "1", "1", "2" }, Numbers(m.Placed));
        Assert.Equal(new[] { "1", "1", "2", "1" }, Numbers(m.Placed, "FM TR Row Number"));
        Assert.Equal(new[] { "1", "2", "1", "1" }, Numbers(m.Placed, "FM TR Column Number"));
        Assert.Equal(new[] { "1", "1", "1", "2" }, Numbers(walls));
        Assert.Equal("Truck A", Text(m.Doc.GetElement(walls[0].GetMemberIds().Single()), "FM TR Type"));
        Assert.Equal(new[] { "Truck 1", "Truck 2" }, m.AssemblyNames);
        Assert.All(m.Placed, p => Assert.Equal(m.Phase.Id, p.CreatedPhaseId));
        Assert.Equal(new[] { 2000d, 300, 6000 }, new[] { "Assembly Height", "Assembly Depth", "Assembly Length" }.Select(p => MmOf(m.Placed[0], p)));
    }

    [Fact]
    public void Floors_lie_on_their_width_and_a_full_truck_starts_the_next()
    {
        var m = new Model();
        // Eight rows of 250 + 100 mm fill the 2700 mm truck height: the eighth goes on a second truck.
        for (var i = 0; i < 8; i++) m.Panel(8000, 250, 2200, 500, framing: "Floor");

        Pack(m, HostType.Floor, Config());

        Assert.Equal(Enumerable.Repeat("1", 7).Concat(new[] { "2" }), Numbers(m.Placed));
        Assert.Equal(new[] { 2200d, 250 }, new[] { "Assembly Height", "Assembly Depth" }.Select(p => MmOf(m.Placed[0], p)));
        Assert.Equal(new[] { "Truck 1", "Truck 2" }, m.AssemblyNames);
    }

    [Fact]
    public void Roofs_too_heavy_for_one_truck_go_on_two()
    {
        var m = new Model();
        for (var i = 0; i < 3; i++) m.Panel(9000, 300, 2300, 3000, framing: "Roof");

        Pack(m, HostType.Roof, Config());

        Assert.Equal(new[] { "1", "1", "2" }, Numbers(m.Placed));
        Assert.Equal(new[] { 2300d, 300 }, new[] { "Assembly Height", "Assembly Depth" }.Select(p => MmOf(m.Placed[0], p)));
        Assert.Equal(new[] { "Truck 1", "Truck 2" }, m.AssemblyNames);
    }

    [Fact]
    public void Parts_take_the_larger_cross_size_as_height()
    {
        var m = new Model();
        m.Panel(4000, 300, 2000, 800, framing: "Part");
        m.Panel(4000, 2000, 300, 800, framing: "Part");

        Pack(m, HostType.Assembly, Config());

        Assert.Equal(new[] { "1", "1" }, Numbers(m.Placed));
        Assert.All(m.Placed, p => Assert.Equal(new[] { 2000d, 300 }, new[] { "Assembly Height", "Assembly Depth" }.Select(n => MmOf(p, n))));
        Assert.Equal(new[] { "Truck 1" }, m.AssemblyNames);
    }

    [Fact]
    public void Structural_framing_is_measured_from_its_box_and_turned_to_lie_flat()
    {
        var m = new Model();
        var beams = new[] { m.Beam(5000, 400, 200, 150), m.Beam(5000, 400, 200, 150), m.Beam(3000, 200, 200, 80, z: 3000) };

        Pack(m, HostType.StructuralFraming, Config());

        Assert.Equal(new[] { "1", "1", "2" }, Numbers(beams));
        Assert.Equal(new[] { 400d, 200, 5000 }, new[] { "Assembly Height", "Assembly Depth", "Assembly Length" }.Select(p => MmOf(m.Placed[0], p)));
        Assert.Equal(new[] { "Truck 1", "Truck 2" }, m.AssemblyNames);
    }

    [Fact]
    public void Selected_assemblies_only_the_picked_panels_are_packed()
    {
        var m = new Model();
        var walls = new[] { m.Panel(6000, 2000, 300, 1000), m.Panel(6000, 2000, 300, 1000), m.Panel(6000, 2000, 300, 1000) };
        m.UiApp.ActiveUIDocument.Selection.QueueElements(walls[0].Id, walls[2].Id);

        Pack(m, HostType.WallSelected, Config());

        Assert.Equal(new[] { "1", null, "1" }, Numbers(walls));
        Assert.Equal(2, m.Placed.Count);
        Assert.Equal(new[] { "Truck 1" }, m.AssemblyNames);
    }

    [Fact]
    public void Text_export_writes_one_file_per_truck_with_a_line_per_row()
    {
        var m = new Model();
        var folder = NewFolder();
        m.Doc.PathName = Path.Combine(folder, "Tower.rvt");
        m.Panel(6000, 2000, 300, 1000, mark: "W2");
        m.Panel(5000, 2000, 300, 1000, mark: "W1");
        m.Panel(4000, 2000, 300, 1000, mark: "W3");
        m.Panel(6000, 2000, 300, 1000, z: 3000, mark: "W4");
        var shown = new List<string>();

        // The list of exported files is a WinForms window: closed by a timer on this thread once it shows.
        using (var timer = new Timer { Interval = 200 })
        {
            timer.Tick += (_, _) => Application.OpenForms.Cast<Form>().ToList().ForEach(f => { shown.Add(f.Text); f.Close(); });
            timer.Start();
            Pack(m, HostType.Wall, Config(c => c.AdditionalExportRules = new AdditionalExportSettings { ExportToCsv = true }));
        }

        var export = Assert.Single(Directory.GetDirectories(folder, "Tower_*"));
        Assert.Equal(new[] { "Tower_Pack_1_2.txt", "Tower_Pack_2_2.txt" }, Directory.GetFiles(export).Select(Path.GetFileName).OrderBy(x => x));
        Assert.Equal(new[] { "W1,5000,300,2000;W2,6000,300,2000;", "W3,4000,300,2000;" }, File.ReadAllLines(Path.Combine(export, "Tower_Pack_1_2.txt")));
        Assert.Equal(new[] { "W4,6000,300,2000;" }, File.ReadAllLines(Path.Combine(export, "Tower_Pack_2_2.txt")));
        Assert.Equal(new[] { "Exported files:" }, shown);
    }
}
