namespace EvdaNex.Common.ValueProviders.Interfaces;

/// <summary>
/// Reads the value of a parameter (TParam) of an element.
/// </summary>
public interface IValueGeterAndSetter<TElement, TParam, TValue> : IValueProvider<TElement, TValue>
{
}
