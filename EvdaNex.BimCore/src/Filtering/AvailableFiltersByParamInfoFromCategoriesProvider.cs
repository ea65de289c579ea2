using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.BimCore.Services.ElementFilterProviders;
using EvdaNex.BimCore.Services.Parameters;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;

namespace EvdaNex.BimCore.Filtering
{
    /// <summary>
    /// The filters that can be offered for the elements of the categories: one per parameter found on the elements
    /// of all the command's documents that pass the category filter and the pre-filter.
    /// </summary>
    public class AvailableFiltersByParamInfoFromCategoriesProvider : IValueProvider<List<BuiltInCategory>, List<IFilterBy<Element, Parameter, object>>>
    {
        private readonly DocumentContainer _docH;
        private readonly CategoryNotTypeElementsFilterProvider _categoryFilterProvider;
        private readonly IFilter<Element> _preFilter;

        public AvailableFiltersByParamInfoFromCategoriesProvider(DocumentContainer docH,
            CategoryNotTypeElementsFilterProvider categoryFilterProvider, IFilter<Element> preFilter)
        {
            _docH = docH;
            _categoryFilterProvider = categoryFilterProvider;
            _preFilter = preFilter;
        }

        public List<IFilterBy<Element, Parameter, object>> Provide(List<BuiltInCategory> item)
        {
            var categoryFilter = _categoryFilterProvider.Provide(item);
            var elements = _docH.AllDocumentsInfo
                .SelectMany(x => new FilteredElementCollector(x.Doc).WhereElementIsNotElementType().ToElements())
                .Where(x => categoryFilter.Belongs(x) && _preFilter.Belongs(x));
            return ParamInfosByElementsProvider.FromElements(elements)
                .Select(x => (IFilterBy<Element, Parameter, object>)new FilterByParamInfo(x))
                .ToList();
        }
    }
}
