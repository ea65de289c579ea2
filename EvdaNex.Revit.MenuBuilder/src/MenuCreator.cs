using System.Linq;
using Autodesk.Revit.UI;

namespace EvdaNex.Revit.MenuBuilder;

public static class MenuCreator
{
    /// <summary>
    /// Creates the tab <paramref name="tabName"/> (or reuses it), the panel (or reuses the tab's panel of that name)
    /// and, for each drop-down, the pulldown button with its push buttons and separators in order; each push
    /// button runs its command's class from its assembly. Sets each drop-down's CreatedButton.
    /// </summary>
    public static void Create(UIControlledApplication application, Panel panel, string tabName)
    {
        try
        {
            application.CreateRibbonTab(tabName);
        }
        catch (System.Exception)
        {
            // Revit refuses a tab name that is in use: the tab exists already.
        }

        var ribbonPanel = application.GetRibbonPanels(tabName).FirstOrDefault(p => p.Name == panel.Name)
            ?? application.CreateRibbonPanel(tabName, panel.Name);

        foreach (var dropDown in panel.Items)
        {
            var data = new PulldownButtonData(dropDown.Id, dropDown.Text) { LargeImage = dropDown.LargeImage, Image = dropDown.SmallImage };
            var button = (PulldownButton)ribbonPanel.AddItem(data);
            foreach (var item in dropDown.Items)
            {
                if (item is Command command)
                {
                    button.AddPushButton(new PushButtonData(command.Id, command.Text, command.AssemblyPath, command.ClassName)
                    {
                        Image = command.Image,
                        LargeImage = command.Image
                    });
                }
                else if (item is Separator)
                {
                    button.AddSeparator();
                }
            }
            dropDown.CreatedButton = button;
        }
    }
}
