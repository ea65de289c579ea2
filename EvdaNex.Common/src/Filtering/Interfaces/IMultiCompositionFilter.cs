using System.Collections.Generic;

namespace EvdaNex.Common.Filtering.Interfaces;

/// <summary>
/// A filter made of groups of filters.
/// </summary>
public interface IMultiCompositionFilter<T> : IFilter<T>
{
    List<ICompositionFilter<T>> Filters { get; }
}
