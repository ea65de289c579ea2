using System.Collections.Generic;

namespace EvdaNex.Utilities;

public static class CollectionUtils
{
    /// <summary>True when the list is null or has no items.</summary>
    public static bool IsNullOrEmptyIList<T>(this IList<T> list) => list == null || list.Count == 0;
}
