using System.Collections.Generic;
using System.Drawing;
using Autodesk.Revit.UI;

namespace EvdaNex.Revit.MenuBuilder;

/// <summary>A pull-down button; its <see cref="Items"/> appear in the order they were added.</summary>
public class DropDownButton
{
    public DropDownButton(string id, string text)
    {
        Id = id;
        Text = text;
    }

    public string Id { get; }
    public string Text { get; }
    public List<MenuItemBase> Items { get; } = new();
    public Bitmap LargeImage { get; set; }
    public Bitmap SmallImage { get; set; }

    /// <summary>The Revit button, set by <see cref="MenuCreator.Create"/>.</summary>
    public PulldownButton CreatedButton { get; set; }
}
