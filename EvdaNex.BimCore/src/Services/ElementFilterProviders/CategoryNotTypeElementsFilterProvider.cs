using System.Collections.Generic;
using Autodesk.Revit.DB;
using EvdaNex.BimCore.Filtering.ElementFilters;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.BimCore.Services.ElementFilterProviders
{
    /// <summary>
    /// Gives the filter passing the elements (not element types) of the given categories; inverted, the rest.
    /// </summary>
    public class CategoryNotTypeElementsFilterProvider : IValueProvider<List<BuiltInCategory>, IFilter<Element>>
    {
        private readonly bool _inverted;

        public CategoryNotTypeElementsFilterProvider(bool inverted)
        {
            _inverted = inverted;
        }

        public IFilter<Element> Provide(List<BuiltInCategory> item) => new CategoryNotTypeElementsFilter(item, _inverted);
    }
}
