using EvdaNex.Common.Filtering.Interfaces;

namespace EvdaNex.Common.Filtering.Implementations;

/// <summary>
/// Lets every item through.
/// </summary>
public class EmptyFilter<T> : IFilter<T>
{
    public bool Belongs(T item) => true;
}
