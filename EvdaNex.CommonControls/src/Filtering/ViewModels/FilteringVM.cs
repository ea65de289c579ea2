using System.Collections.Generic;
using System.Linq;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.CommonControls.Filtering.Implementations.Persistance;
using EvdaNex.Wpf.Extensions.Base;

namespace EvdaNex.CommonControls.Filtering.ViewModels;

/// <summary>
/// The three filter slots of a category for editing; store them back with
/// <see cref="PersitedFilterWithBooleanOperationManager{TElement,TParam}.Convert"/>.
/// </summary>
public class FilteringVM<TElement, TParam> : ViewModelBase
{
    /// <param name="rules">The stored rules; null gives empty slots.</param>
    /// <param name="available">The values elements can be filtered by.</param>
    public FilteringVM(IFilters rules, List<IFilterBy<TElement, TParam, object>> available)
    {
        Filter1 = new FilterWithBooleanOperationVM<TElement, TParam>(rules?.Filters?.ElementAtOrDefault(0), available);
        Filter2 = new FilterWithBooleanOperationVM<TElement, TParam>(rules?.Filters?.ElementAtOrDefault(1), available);
        Filter3 = new FilterWithBooleanOperationVM<TElement, TParam>(rules?.Filters?.ElementAtOrDefault(2), available);
    }

    public FilterWithBooleanOperationVM<TElement, TParam> Filter1 { get; }

    public FilterWithBooleanOperationVM<TElement, TParam> Filter2 { get; }

    public FilterWithBooleanOperationVM<TElement, TParam> Filter3 { get; }
}
