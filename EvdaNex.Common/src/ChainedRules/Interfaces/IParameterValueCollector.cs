using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.Common.ChainedRules.Interfaces;

/// <summary>
/// A chain step that reads its value from a parameter of the item's element.
/// </summary>
public interface IParameterValueCollector<TItem, TElement, TParam, TValue> : IChainedCollector<TItem>
{
    IValueGeterAndSetter<TElement, TParam, TValue> ParameterValueProvider { get; set; }
}
