using System.Collections.Generic;
using System.Linq;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.Common.Grouping;

/// <summary>
/// Puts items with equal keys together; groups appear in the order their keys are first met.
/// </summary>
public class Grouper<T> : IGrouper<string, T>
{
    private readonly IValueProvider<T, string> _groupKeyProvider;

    public Grouper(IValueProvider<T, string> groupKeyProvider)
    {
        _groupKeyProvider = groupKeyProvider;
    }

    public List<IGrouping<string, T>> Group(List<T> items)
    {
        return items.GroupBy(x => _groupKeyProvider.Provide(x)).ToList();
    }
}
