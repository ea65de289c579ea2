using System.Collections.Generic;
using System.Linq;
using EvdaNex.Common.Filtering.Interfaces;

namespace EvdaNex.Common.Filtering.Implementations;

/// <summary>
/// Passes when any filter passes.
/// </summary>
public class CompositeElementOrFilter<T> : ICompositionFilter<T>
{
    public List<IFilter<T>> Filters { get; } = new List<IFilter<T>>();

    public bool Belongs(T item) => Filters.Any(x => x.Belongs(item));
}
