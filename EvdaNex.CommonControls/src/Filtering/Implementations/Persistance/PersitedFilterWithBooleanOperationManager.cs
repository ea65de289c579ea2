using EvdaNex.CommonControls.Filtering.ViewModels;

namespace EvdaNex.CommonControls.Filtering.Implementations.Persistance;

public static class PersitedFilterWithBooleanOperationManager<TElement, TParam>
{
    /// <summary>The stored form of an edited filter.</summary>
    public static PersitedFilterWithBooleanOperation Convert(FilterWithBooleanOperationVM<TElement, TParam> filter) =>
        new PersitedFilterWithBooleanOperation
        {
            FilterName = filter.FilterName,
            Comparison = filter.Comparison,
            Value = filter.Value,
            Operation = filter.Operation
        };
}
