using System.Collections.Generic;
using System.Linq;
using EvdaNex.Common.Filtering.Interfaces;

namespace EvdaNex.Common.Filtering.Implementations;

/// <summary>
/// Passes when every filter passes.
/// </summary>
public class CompositeElementAndFilter<T> : ICompositionFilter<T>
{
    public List<IFilter<T>> Filters { get; } = new List<IFilter<T>>();

    public bool Belongs(T item) => Filters.All(x => x.Belongs(item));
}
