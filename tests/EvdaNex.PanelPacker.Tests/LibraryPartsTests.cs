using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using EvdaNex.BimCore.Services.ElementProviders;
using EvdaNex.ElementExtentions.StorageClasses;
using EvdaNex.Geometry;
using EvdaNex.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using EvdaNex.GeometryAnalyzer.Models;
using EvdaNex.Revit.Extentions.Calculate.Heating;
using EvdaNex.Revit.Extentions.Common.Controls;
using EvdaNex.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;
using EvdaNex.Revit.FramingDimensioning.BusinessLogic.Measure;
using EvdaNex.SmartBrowser.Mui;
using EvdaNex.SplitExtentions.HelperClasses;
using Xunit;

namespace EvdaNex.PanelPacker.Tests;

/// <summary>The public classes with behaviour in the add-in's libraries.</summary>
public class LibraryPartsTests
{
    private static Line L(double x0, double y0, double x1, double y1) => Line.CreateBound(new XYZ(x0, y0, 0), new XYZ(x1, y1, 0));

    [Fact]
    public void LineComparer_takes_a_reversed_line_as_the_same_and_another_as_different()
    {
        var comparer = new LineComparer();
        Assert.True(comparer.Equals(L(0, 0, 5, 0), L(5, 0, 0, 0)));
        Assert.Single(new[] { L(0, 0, 5, 0), L(5, 0, 0, 0) }.Distinct(comparer));
        Assert.False(comparer.Equals(L(0, 0, 5, 0), L(0, 0, 5, 1)));
    }

    [Fact]
    public void ParallelLinesDirectionEqualityComparer_groups_parallel_lines_wherever_they_lie()
    {
        var lines = new[] { L(0, 0, 5, 0), L(3, 7, 1, 7), L(0, 0, 0, 2) };
        var groups = lines.GroupBy(l => l, new ParallelLinesDirectionEqualityComparer()).ToList();
        Assert.Equal(new[] { 2, 1 }, groups.Select(g => g.Count()));
    }

    [Fact]
    public void MeasurementBase_MoveTo_keeps_direction_and_length()
    {
        var m = new MeasurementBase { MeasureLine = L(0, 0, 3, 4) };
        m.MoveTo(new XYZ(10, 10, 1));
        Assert.True(m.MeasureLine.GetEndPoint(0).IsAlmostEqualTo(new XYZ(10, 10, 1)));
        Assert.True(m.MeasureLine.GetEndPoint(1).IsAlmostEqualTo(new XYZ(13, 14, 1)));
    }

    [Fact]
    public void InsertedElementData_Delete_drops_the_item_of_that_inserted_element()
    {
        var doc = new Document();
        Element[] e = { doc.Add(new Wall()), doc.Add(new Wall()), doc.Add(new Wall()) };
        var data = new InsertedElementData();
        data.AddItem(e[0], e[1]);
        data.AddItem(e[0], e[2]);
        data.Delete(e[1]);
        Assert.Same(e[2], Assert.Single(data.Items).InsertedElement);
    }

    [Fact]
    public void ElementsProviderOfType_lists_the_elements_of_its_class()
    {
        var doc = new Document();
        var wall = doc.Add(new Wall());
        doc.Add(new Level());
        Assert.Same(wall, Assert.Single(new ElementsProviderOfType(typeof(Wall)).Provide(doc)));
    }

    [Fact]
    public void SmartBrowserMui_finds_a_loaded_assembly_text_or_gives_the_default()
    {
        _ = typeof(EvdaNex.PanelPacker.Commands.cEHelp).Assembly;
        Assert.Equal("Pack All Wall Assemblies", SmartBrowserMui.GetString("cPackAllWallAssemblies"));
        Assert.Equal("fallback", SmartBrowserMui.GetString("noSuchKeyAnywhere", "fallback"));
    }

    [Fact]
    public void LocalizedAttributeSplitExtensions_wraps_the_text_or_its_default()
    {
        _ = typeof(EvdaNex.PanelPacker.Commands.cEHelp).Assembly;
        Assert.Equal("[Pack All Wall Assemblies]", new LocalizedAttributeSplitExtensions("cPackAllWallAssemblies", "x", "[", "]").Description);
        Assert.Equal("Fallback", new LocalizedAttributeSplitExtensions("noSuchKeyAnywhere", "Fallback").Description);
    }

    [Fact]
    public void ListViewFieldsTranslation_translates_only_outside_english()
    {
        var language = Ac.Mui.Localization.Language;
        try
        {
            Ac.Mui.Localization.Language = "en";
            Assert.Equal("Identity Data", ListViewFieldsTranslation.TranslateGroupField("Identity Data"));
            Ac.Mui.Localization.Language = "de";
            Assert.Equal("Identity Data.", ListViewFieldsTranslation.TranslateGroupField("Identity Data"));
            Assert.Equal("Dimensions", ListViewFieldsTranslation.TranslateGroupField("Dimensions"));
        }
        finally { Ac.Mui.Localization.Language = language; }
    }

    [Fact]
    public void ListViewItemSorterForDefaultIndexes_restores_the_default_order()
    {
        var items = new[] { 2, 0, 1 }.Select(i => new ListViewFieldsOrderListClass(new ListViewItem("f" + i), 0, i, true)).ToList();
        items.Sort(new ListViewItemSorterForDefaultIndexes());
        Assert.Equal(new[] { "f0", "f1", "f2" }, items.Select(i => i.clone.Text));
    }

    [Fact]
    public void RadiatorSymbolInfo_names_symbol_power_and_length()
    {
        var doc = new Document();
        var symbol = doc.Add(new FamilySymbol(doc.Add(new Family(), BuiltInCategory.OST_GenericModel)));
        var text = new RadiatorSymbolInfo(symbol, 1500, 2).ToString();
        Assert.Equal($"symbolId={symbol.Id};Power=1500;Length=2", text);
    }

    [Fact]
    public void CutsPrecollectorEmpty_gives_back_only_the_cuts_it_was_given()
    {
        var precollector = new CutsPrecollectorEmpty();
        Assert.Empty(precollector.CollectPossibleCuts(null, new List<FaceInfo>()));
        var cuts = new List<CutInfo> { new CutInfo() };
        precollector.Cuts = cuts;
        Assert.Same(cuts, precollector.CollectPossibleCuts(null, null));
    }
}
