using System;
using System.Collections.Generic;
using System.Linq;

namespace Ac.Products;

public class InstalledComponentCollection
{
    public InstalledComponentCollection(List<InstalledComponent> items) => Items = items;

    public List<InstalledComponent> Items { get; }

    /// <summary>The installed component with this id (case-insensitive), null when there is none.</summary>
    public InstalledComponent GetInstalledComponent(string id) =>
        Items.FirstOrDefault(c => string.Equals(c.Id, id, StringComparison.OrdinalIgnoreCase));
}
