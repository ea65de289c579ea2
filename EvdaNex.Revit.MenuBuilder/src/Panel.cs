using System.Collections.Generic;

namespace EvdaNex.Revit.MenuBuilder;

/// <summary>A ribbon panel holding drop-down buttons.</summary>
public class Panel
{
    public Panel(string id, string name)
    {
        Name = name;
    }

    /// <summary>The panel's caption, also its name in Revit.</summary>
    public string Name { get; }

    public List<DropDownButton> Items { get; } = new();
}
