using System;
using System.Globalization;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.CommonControls.Filtering.Implementations.Persistance;
using EvdaNex.Utilities;

namespace EvdaNex.CommonControls.Filtering.Implementations;

/// <summary>
/// Passes the elements whose value (from an IFilterBy) compares with a criterion as asked: as
/// numbers when both read as numbers (invariant culture), else as text ignoring case. A missing
/// value equals only an empty criterion and contains nothing.
/// </summary>
public class ComparisonFilter<TElement, TParam> : IFilter<TElement>
{
    private readonly IFilterBy<TElement, TParam, object> _filterBy;
    private readonly FilterComparison _comparison;
    private readonly string _criterion;
    private readonly double? _number;

    /// <param name="filterBy">Gives the value; null means no element has one.</param>
    public ComparisonFilter(IFilterBy<TElement, TParam, object> filterBy, FilterComparison comparison, string criterion)
    {
        _filterBy = filterBy;
        _comparison = comparison;
        _criterion = criterion ?? "";
        _number = double.TryParse(_criterion, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? number : null;
    }

    public bool Belongs(TElement item)
    {
        var value = _filterBy?.Provide(item);
        var text = value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        var contains = text != null && text.IndexOf(_criterion, StringComparison.OrdinalIgnoreCase) >= 0;
        int? order = text != null ? Order(text) : _criterion.Length == 0 ? 0 : null;
        switch (_comparison)
        {
            case FilterComparison.NotEqual: return order != 0;
            case FilterComparison.Greater: return text != null && order > 0;
            case FilterComparison.Less: return text != null && order < 0;
            case FilterComparison.Contains: return contains;
            case FilterComparison.NotContains: return !contains;
            default: return order == 0;
        }
    }

    private int Order(string text) =>
        _number is double b && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var a)
            ? (DoubleUtilities.IsDoublesEqual(a, b) ? 0 : a.CompareTo(b))
            : string.Compare(text, _criterion, StringComparison.OrdinalIgnoreCase);
}
