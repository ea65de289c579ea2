using System.Collections.Generic;

namespace Ac.Products;

/// <summary>Named string parameters of a package or a component.</summary>
public class ParameterCollection
{
    private readonly Dictionary<string, string> _values;

    public ParameterCollection(Dictionary<string, string> values) => _values = values;

    /// <summary>The value of the parameter, null when there is none of that name.</summary>
    public string GetValue(string name) => _values.TryGetValue(name, out var value) ? value : null;
}
