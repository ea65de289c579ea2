using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.Common.Filtering.Interfaces;

/// <summary>
/// A value that elements can be filtered by (a parameter of TElement read as TParam): Provide gives
/// the element's value, null when the element lacks it.
/// </summary>
public interface IFilterBy<TElement, TParam, TValue> : IValueProvider<TElement, TValue>
{
    string Name { get; }
}
