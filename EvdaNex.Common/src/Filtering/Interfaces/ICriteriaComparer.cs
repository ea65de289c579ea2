namespace EvdaNex.Common.Filtering.Interfaces;

/// <summary>
/// Compares an element's parameter value with a filter's criteria.
/// </summary>
public interface ICriteriaComparer<TElement, TParam>
{
    bool Compare(object value, object criteria);
}
