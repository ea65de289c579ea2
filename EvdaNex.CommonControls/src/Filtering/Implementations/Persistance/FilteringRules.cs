using System;
using System.Xml.Serialization;

namespace EvdaNex.CommonControls.Filtering.Implementations.Persistance;

/// <summary>
/// The three filter slots of a category (Filter1..3 of the editor), XML-serialized in a configuration.
/// </summary>
public class FilteringRules : IFilters
{
    private PersitedFilterWithBooleanOperation[] _filters =
        { new PersitedFilterWithBooleanOperation(), new PersitedFilterWithBooleanOperation(), new PersitedFilterWithBooleanOperation() };

    /// <summary>
    /// An array, so loading replaces it instead of appending to it; a shorter stored array is
    /// padded with empty (null) slots to three.
    /// </summary>
    [XmlArrayItem(IsNullable = true)]
    public PersitedFilterWithBooleanOperation[] Filters
    {
        get => _filters;
        set
        {
            Array.Resize(ref value, Math.Max(3, value?.Length ?? 0));
            _filters = value;
        }
    }
}
