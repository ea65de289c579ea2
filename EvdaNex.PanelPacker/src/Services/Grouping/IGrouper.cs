/*
 * Splits a list of T into a list of groups, each itself a list of T.
 */
namespace EvdaNex.PanelPacker.Services.Grouping
{
    using System.Collections.Generic;

    public interface IGrouper<T>
    {
        List<List<T>> Group(List<T> items);
    }
}
