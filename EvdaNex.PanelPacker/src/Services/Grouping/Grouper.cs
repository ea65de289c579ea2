/*
 * Splits elements into lists that share the same key string, which the injected key provider
 * computes.
 */
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.BimCore.Models.BimElement;

using System.Collections.Generic;
using System.Linq;

namespace EvdaNex.PanelPacker.Services.Grouping
{
    public class Grouper<T>:IGrouper<T> where T:IBimElement
    {
        private IValueProvider<T, string> _groupKeyProvider;

        public Grouper(IValueProvider<T, string> groupKeyProvider)
        {
            _groupKeyProvider = groupKeyProvider;
        }


        public List<List<T>>
            Group(List<T> items)
        {
            // GroupBy keeps groups in the order their keys first appear and keeps input order
            // within each group; an empty input gives an empty list.
            return items.GroupBy(x => _groupKeyProvider.Provide(x))
                .Select(x=>x.ToList()).ToList();
        }
    }
}
