using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using EvdaNex.CommonControls.Services;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;
using EvdaNex.PanelPacker.Applications;
using EvdaNex.PanelPacker.Commands;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.UI.PackageConfigUI;
using EvdaNex.Repository.Data.Factory.Implemantations;
using EvdaNex.Repository.Repositories.Implementations;
using Xunit;

namespace EvdaNex.PanelPacker.Tests;

/// <summary>The add-in's features other than packing, each through the program's own code, behind the licence and below the windows.</summary>
public class JobsTests
{
    [Fact]
    public void Ribbon_has_every_command_in_order_on_the_package_tab()
    {
        var app = new UIControlledApplication();
        Assert.Equal(Result.Succeeded, new StartUp().OnStartup(app));

        Assert.Equal("EvdaNex", Assert.Single(app.Tabs));
        var dropDown = (PulldownButton)Assert.Single(Assert.Single(app.GetRibbonPanels("EvdaNex")).GetItems());
        Assert.Equal(new[]
        {
            "cConfigureConfigurationPaths", "cPackingConfig", null,
            "cPackAllWallAssemblies", "cPackAllFloorAssemblies", "cPackAllRoofAssemblies", "cPackAllPartAssemblies", null,
            "cPackSelectedWallAssemblies", "cPackSelectedFloorAssemblies", "cPackSelectedRoofAssemblies", "cPackSelectedPartAssemblies", null,
            "cPackAllStructuralFraming", null, "cEHelp", "cAbout", "cUpdate"
        }, dropDown.ItemsAndSeparators.Select(b => b?.ClassName.Replace("EvdaNex.PanelPacker.Commands.", "")));
        var first = dropDown.GetItems()[0];
        Assert.Equal(typeof(cPackingConfig).Assembly.Location, first.AssemblyName);
        Assert.Equal("Configure configuration paths", first.ItemText);
        Assert.Equal(cEHelp.HelpUrl, first.GetContextualHelp().HelpPath);
    }

    [Theory]
    [InlineData(typeof(cConfigureConfigurationPaths))]
    [InlineData(typeof(cPackingConfig))]
    [InlineData(typeof(cPackAllWallAssemblies))]
    [InlineData(typeof(cPackAllFloorAssemblies))]
    [InlineData(typeof(cPackAllRoofAssemblies))]
    [InlineData(typeof(cPackAllPartAssemblies))]
    [InlineData(typeof(cPackAllStructuralFraming))]
    [InlineData(typeof(cPackSelectedWallAssemblies))]
    [InlineData(typeof(cPackSelectedFloorAssemblies))]
    [InlineData(typeof(cPackSelectedRoofAssemblies))]
    [InlineData(typeof(cPackSelectedPartAssemblies))]
    public void Licence_gate_cancels_a_core_command_and_leaves_the_document_alone(Type command)
    {
        var m = new TestHost.Model();
        m.Panel(6000, 2000, 300, 1000);
        var before = new FilteredElementCollector(m.Doc).WhereElementIsNotElementType().Count();
        var message = "";

        var result = ((IExternalCommand)Activator.CreateInstance(command)).Execute(new ExternalCommandData(m.UiApp), ref message, new ElementSet());

        Assert.Equal(Result.Cancelled, result);
        Assert.Equal(before, new FilteredElementCollector(m.Doc).WhereElementIsNotElementType().Count());
        Assert.Equal(0, m.Doc.ParameterBindings.Size);
    }

    [Theory]
    [InlineData(typeof(cEHelp), "https://www.vendor.example/products/bim-solutions/panel-packer/e-help")]
    [InlineData(typeof(cUpdate), "http://www.vendor-tools.example/BIM-Tree-download-page-001/")]
    public void Help_and_update_hand_their_address_to_the_url_handler(Type command, string url)
    {
        var bin = TestHost.NewFolder();
        var record = Path.Combine(bin, "url.txt");
        File.WriteAllText(Path.Combine(bin, "xdg-open"), $"#!/bin/sh\nprintf '%s' \"$1\" > '{record}.part' && mv '{record}.part' '{record}'\n");
        Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open"))!.WaitForExit();
        var path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        try
        {
            var message = "";
            var result = ((IExternalCommand)Activator.CreateInstance(command)).Execute(new ExternalCommandData(new UIApplication(new Document())), ref message, new ElementSet());
            Assert.Equal(Result.Succeeded, result);
            for (var i = 0; i < 100 && !File.Exists(record); i++) Thread.Sleep(50);
            Assert.Equal(url, File.ReadAllText(record));
        }
        finally { Environment.SetEnvironmentVariable("PATH", path); }
    }

    [Fact]
    public void Configuration_paths_the_kept_folder_is_the_active_location()
    {
        TestHost.StartBehindLicence(new cEHelp());
        var folder = TestHost.NewFolder();
        ConfigurePathsController.Create().SetActiveLocation(folder);
        Assert.Equal(folder, ConfigurePathsController.Create().GetActiveLocation());

        ConfigurePathsController.Create().SetActiveLocation(null);
        var controller = ConfigurePathsController.Create();
        Assert.Equal(controller.DefaultLocation, controller.GetActiveLocation());
        Assert.True(Directory.Exists(controller.DefaultLocation));
    }

    [Fact]
    public void Configuration_editor_saves_a_changed_value_and_filter_to_the_xml()
    {
        TestHost.StartBehindLicence(new cEHelp());
        var folder = TestHost.NewFolder();
        ConfigurePathsController.Create().SetActiveLocation(folder);
        var m = new TestHost.Model();
        m.Panel(6000, 2000, 300, 1000);
        var events = new Prism.Events.EventAggregator();

        // As ConfigurationRepositoryTreeWindowManager joins them, without its window.
        var repository = cPackingConfig.ConstructRepositoryManager(events, true, m.Doc);
        repository.Init();
        var editor = new ConfigurationTreeWindowVM(events, m.DocH, repository.CurrentConfig.Item);
        events.GetEvent<RepositorySaveInvokedEvent>().Subscribe(editor.SaveConfig);
        editor.MainViewModel.PackageDimmensionsVM.MaxLoad = 1234;
        var filter = editor.MainViewModel.WallsFilteringVM.Filter1;
        filter.SelectedFilter = filter.AvailableFilters.First(f => f.Name.StartsWith("Framing"));
        filter.Value = "Wall";
        repository.SaveCommand.Execute(null);

        var saved = new XmlDirectoryRepository<PackagingConfig>(folder, new XmlFullReaderFactory<PackagingConfig>()).LoadAll().Single().Item;
        Assert.Equal("Default Configuration", saved.ConfigurationName);
        Assert.Equal(1234, saved.Package.PackageSize.MaxLoad);
        Assert.StartsWith("Framing", saved.WallsFilterRules.Filters[0].FilterName);
        Assert.Equal("Wall", saved.WallsFilterRules.Filters[0].Value);
    }
}
