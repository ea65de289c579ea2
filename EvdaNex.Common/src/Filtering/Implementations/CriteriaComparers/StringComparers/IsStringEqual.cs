using EvdaNex.Common.Filtering.Interfaces;

namespace EvdaNex.Common.Filtering.Implementations.CriteriaComparers.StringComparers;

/// <summary>
/// True when the value and the criteria read as the same text.
/// </summary>
public class IsStringEqual<TElement, TParam> : ICriteriaComparer<TElement, TParam>
{
    public bool Compare(object value, object criteria) => value?.ToString() == criteria?.ToString();
}
