using System.Collections.Generic;
using System.Linq;
using EvdaNex.Common.Filtering.Implementations;
using EvdaNex.Common.Filtering.Interfaces;

namespace EvdaNex.CommonControls.Filtering.Implementations.Persistance;

public static class FilteringRulesConverterToFilter<TElement, TParam>
{
    /// <summary>
    /// The element filter of the stored rules: the used slots in order, each joined to the result so
    /// far by its AND/OR. The value of a slot is found by IFilterBy.Name in
    /// <paramref name="available"/>; a name not offered there gives no value (so Equal fails,
    /// NotEqual passes). No rules or no used slot: everything passes.
    /// </summary>
    public static IFilter<TElement> ConstructFilter(IFilters rules, List<IFilterBy<TElement, TParam, object>> available)
    {
        IFilter<TElement> result = null;
        foreach (var rule in rules?.Filters ?? new PersitedFilterWithBooleanOperation[0])
        {
            if (string.IsNullOrEmpty(rule?.FilterName))
                continue;
            IFilter<TElement> filter = new ComparisonFilter<TElement, TParam>(
                available?.FirstOrDefault(x => x.Name == rule.FilterName), rule.Comparison, rule.Value);
            if (result != null)
            {
                ICompositionFilter<TElement> joined = rule.Operation == BooleanOperation.Or
                    ? new CompositeElementOrFilter<TElement>()
                    : new CompositeElementAndFilter<TElement>();
                joined.Filters.Add(result);
                joined.Filters.Add(filter);
                filter = joined;
            }
            result = filter;
        }
        return result ?? new EmptyFilter<TElement>();
    }
}
