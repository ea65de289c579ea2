using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.Common.Filtering.Implementations;

/// <summary>
/// Passes when the comparer accepts the element's value against the (converted) criteria.
/// </summary>
public class ParameterValueFilter<TElement, TParam> : IFilter<TElement>
{
    public object Criteria { get; set; }

    /// <summary>
    /// Converts Criteria to the value kind the element gives; null leaves it as it is.
    /// </summary>
    public IValueProvider<object, object> CriteriaValueConverterToApi { get; set; }

    public ICriteriaComparer<TElement, TParam> CriteriaComparer { get; set; }

    public IValueGeterAndSetter<TElement, TParam, object> ValueProvider { get; set; }

    public bool Belongs(TElement item)
    {
        var criteria = CriteriaValueConverterToApi == null ? Criteria : CriteriaValueConverterToApi.Provide(Criteria);
        return CriteriaComparer.Compare(ValueProvider.Provide(item), criteria);
    }
}
