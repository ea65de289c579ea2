using System.Collections.Generic;
using Autodesk.Revit.DB;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.ElementExtentions;

namespace EvdaNex.BimCore.Filtering.ElementFilters
{
    /// <summary>
    /// Passes the elements (not element types) of the categories; inverted, it passes the rest.
    /// </summary>
    public class CategoryNotTypeElementsFilter : IFilter<Element>
    {
        private readonly List<BuiltInCategory> _categories;
        private readonly bool _inverted;

        public CategoryNotTypeElementsFilter(List<BuiltInCategory> categories, bool inverted)
        {
            _categories = categories;
            _inverted = inverted;
        }

        public bool Belongs(Element item)
            => _inverted != (!(item is ElementType) && item.Category != null
                             && _categories.Contains((BuiltInCategory)item.Category.Id.IntOrLong()));
    }
}
