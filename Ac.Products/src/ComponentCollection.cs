using System;
using System.Collections.Generic;
using System.Linq;

namespace Ac.Products;

public class ComponentCollection
{
    public ComponentCollection(List<Component> items) => Items = items;

    public List<Component> Items { get; }

    /// <summary>The component with this id (case-insensitive), null when there is none.</summary>
    public Component GetComponent(string id) =>
        Items.FirstOrDefault(c => string.Equals(c.Definition.Id, id, StringComparison.OrdinalIgnoreCase));
}
