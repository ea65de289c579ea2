using System.Collections.Generic;
using System.Linq;

namespace EvdaNex.Common.Grouping;

public interface IGrouper<TKey, T>
{
    List<IGrouping<TKey, T>> Group(List<T> items);
}
