using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using EvdaNex.BimCore.Filtering;
using EvdaNex.BimCore.Filtering.ElementFilters;
using EvdaNex.BimCore.Services.ElementFilterProviders;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.ElementExtentions;

namespace EvdaNex.Revit.FramingExtensions4D.Classes.Utils.ElementFiltering
{
    public static class FramingAvailableFiltersCollector
    {
        /// <summary>
        /// The parameter filters available on structural framing and columns that have a body;
        /// includeDistinctFilter does not affect the result.
        /// </summary>
        public static List<IFilterBy<Element, Parameter, object>> CollectFrameElementAvailableFilters(DocumentContainer docH,
            bool includeDistinctFilter)
        {
            return new AvailableFiltersByParamInfoFromCategoriesProvider(docH, new CategoryNotTypeElementsFilterProvider(false),
                    new IsNonEmptyBeam(StructuralMaterialType.Undefined))
                .Provide(new List<BuiltInCategory> { BuiltInCategory.OST_StructuralFraming, BuiltInCategory.OST_Columns });
        }
    }
}
