using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.BimCore.Models.BimElement;
using EvdaNex.BimCore.Models.Parameters;
using EvdaNex.Common.Grouping;
using EvdaNex.Common.ValueProviders.Implementations;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.BimCore.Services.GroupingKeys
{
    /// <summary>
    /// One grouping key per parameter: named by the parameter's DisplayName, identified by its Guid.
    /// </summary>
    public class GroupingKeyProvidersByParamInfoProvider<T> : IValueProvider<IEnumerable<IParamInfo>, IEnumerable<IKeyProvider<T>>>
        where T : IBimElement
    {
        private readonly KeyValueFormatterProvider _formatterProvider;

        public GroupingKeyProvidersByParamInfoProvider(KeyValueFormatterProvider formatterProvider)
        {
            _formatterProvider = formatterProvider;
        }

        public IEnumerable<IKeyProvider<T>> Provide(IEnumerable<IParamInfo> item)
            => item.Select(info => new ParamInfoKeyProvider<T>(info.DisplayName, info.Guid,
                    new ValueProvider<Element, object>(e => info[e, true, true, false]))
                {
                    KeyValueFormatter = _formatterProvider.Provide()
                })
                .ToList();
    }
}
