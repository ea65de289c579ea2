namespace EvdaNex.CommonControls.Filtering.Implementations.Persistance;

/// <summary>
/// One stored filter: the value named <see cref="FilterName"/> compared with <see cref="Value"/>.
/// An empty name is an unused slot.
/// </summary>
public class PersitedFilterWithBooleanOperation
{
    /// <summary>The Name of the IFilterBy that gives the compared value.</summary>
    public string FilterName { get; set; }

    public FilterComparison Comparison { get; set; }

    public string Value { get; set; }

    /// <summary>How this filter joins the filters before it (ignored on the first used one).</summary>
    public BooleanOperation Operation { get; set; }
}
