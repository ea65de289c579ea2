using System;
using System.Collections.Generic;
using System.Linq;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.CommonControls.Filtering.Implementations.Persistance;
using EvdaNex.Wpf.Extensions.Base;

namespace EvdaNex.CommonControls.Filtering.ViewModels;

/// <summary>
/// One editable filter slot: which value to compare (chosen from the available filters), how,
/// with what, and how it joins the slots before it.
/// </summary>
public class FilterWithBooleanOperationVM<TElement, TParam> : ViewModelBase
{
    private IFilterBy<TElement, TParam, object> _selectedFilter;
    private string _filterName;
    private FilterComparison _comparison;
    private string _value;
    private BooleanOperation _operation;

    /// <param name="filter">The stored slot; null is an empty one.</param>
    public FilterWithBooleanOperationVM(PersitedFilterWithBooleanOperation filter, List<IFilterBy<TElement, TParam, object>> available)
    {
        AvailableFilters = available ?? new List<IFilterBy<TElement, TParam, object>>();
        _filterName = filter?.FilterName;
        _comparison = filter?.Comparison ?? default;
        _value = filter?.Value;
        _operation = filter?.Operation ?? default;
        _selectedFilter = AvailableFilters.FirstOrDefault(x => x.Name == _filterName);
    }

    public List<IFilterBy<TElement, TParam, object>> AvailableFilters { get; }

    public Array AvailableComparisons => Enum.GetValues(typeof(FilterComparison));

    public Array AvailableOperations => Enum.GetValues(typeof(BooleanOperation));

    /// <summary>Null leaves the slot unused.</summary>
    public IFilterBy<TElement, TParam, object> SelectedFilter
    {
        get => _selectedFilter;
        set
        {
            if (SetProperty(ref _selectedFilter, value))
            {
                _filterName = value?.Name;
                OnPropertyChanged(nameof(FilterName));
            }
        }
    }

    /// <summary>The stored name; kept even when this document offers no such filter.</summary>
    public string FilterName => _filterName;

    public FilterComparison Comparison
    {
        get => _comparison;
        set => SetProperty(ref _comparison, value);
    }

    public string Value
    {
        get => _value;
        set => SetProperty(ref _value, value);
    }

    public BooleanOperation Operation
    {
        get => _operation;
        set => SetProperty(ref _operation, value);
    }
}
