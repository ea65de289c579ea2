using System.Collections.Generic;
using System.Text;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.Common.Grouping;

/// <summary>
/// Each key adds "-" and its value, null as empty: keys giving 3 and null make "-3-".
/// </summary>
public class GroupKeyConstructor<T> : IValueProvider<T, string>
{
    private readonly List<IKeyProvider<T>> _keyProviders;

    public GroupKeyConstructor(List<IKeyProvider<T>> keyProviders)
    {
        _keyProviders = keyProviders;
    }

    public string Provide(T item)
    {
        var key = new StringBuilder();
        foreach (var provider in _keyProviders ?? new List<IKeyProvider<T>>())
        {
            key.Append("-");
            key.Append(provider.Provide(item)?.ToString() ?? "");
        }
        return key.ToString();
    }
}
