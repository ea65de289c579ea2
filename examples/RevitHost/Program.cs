// Does Revit's part for the add-in and no more: starts it on the stand-in UIControlledApplication, prints the
// ribbon it built and, given a command class name, runs that button's command as Revit does.
using System;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

internal static class Program
{
    private static int Main(string[] args)
    {
        var app = new UIControlledApplication();
        var startup = new EvdaNex.PanelPacker.Applications.StartUp().OnStartup(app);
        var buttons = app.Tabs.SelectMany(tab => app.GetRibbonPanels(tab).Select(panel => (tab, panel)))
            .SelectMany(tp => tp.panel.GetItems().OfType<PulldownButton>().Select(dropDown => (tp.tab, tp.panel, dropDown))).ToList();
        foreach (var (tab, panel, dropDown) in buttons)
        {
            Console.WriteLine($"Tab: {tab}\n  Panel: {panel.Name}\n    Drop-down: {dropDown.ItemText}");
            foreach (var item in dropDown.ItemsAndSeparators)
                Console.WriteLine(item == null ? "      ----" : $"      {item.ItemText} ({item.ClassName})");
        }
        Console.WriteLine($"OnStartup: {startup}");
        if (args.Length == 0) return startup == Result.Succeeded ? 0 : 1;

        var button = buttons.SelectMany(b => b.dropDown.GetItems())
            .FirstOrDefault(b => b.ClassName == args[0] || b.ClassName.EndsWith("." + args[0]));
        if (button == null)
        {
            Console.WriteLine($"No button runs {args[0]}");
            return 2;
        }
        // As Revit does: the class is created from the button's assembly path and class name.
        var command = (IExternalCommand)Assembly.LoadFrom(button.AssemblyName).CreateInstance(button.ClassName);
        var message = "";
        var result = command.Execute(new ExternalCommandData(new UIApplication(new Document())), ref message, new ElementSet());
        Console.WriteLine($"{button.ClassName}: {result}");
        return 0;
    }
}
