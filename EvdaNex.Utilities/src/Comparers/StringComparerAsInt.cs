using System.Collections.Generic;
using System.Globalization;

namespace EvdaNex.Utilities.Comparers;

/// <summary>
/// Orders strings that are numbers by their value ("2" before "10"), numbers before other strings,
/// and other strings in ordinal order.
/// </summary>
public class StringComparerAsInt : IComparer<string>
{
    public int Compare(string x, string y)
    {
        var xIsNumber = double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out var xValue);
        var yIsNumber = double.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out var yValue);
        if (xIsNumber && yIsNumber) return xValue.CompareTo(yValue);
        if (xIsNumber != yIsNumber) return xIsNumber ? -1 : 1;
        return string.CompareOrdinal(x, y);
    }
}
