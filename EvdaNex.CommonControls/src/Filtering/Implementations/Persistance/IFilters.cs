namespace EvdaNex.CommonControls.Filtering.Implementations.Persistance;

/// <summary>
/// Stored filter rules: slots applied in order, each joined to the ones before it by its operation.
/// </summary>
public interface IFilters
{
    PersitedFilterWithBooleanOperation[] Filters { get; }
}
