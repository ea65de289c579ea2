/*
 * Builds the list of parameter-based filters a user can apply to assemblies. Parameter info is
 * read from Assemblies-category elements that pass the host assembly filter for an undefined host
 * type.
 */
using System.Collections.Generic;
using EvdaNex.BimCore.Filtering;
using EvdaNex.BimCore.Services.ElementFilterProviders;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Services.Factories;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using Autodesk.Revit.DB;

namespace EvdaNex.PanelPacker.Services.Providers.FiltersProviders;

public class AssembliesFiltersProvider
{
    public static List<IFilterBy<Element, Parameter, object>> CollectAvailableFilters(DocumentContainer docH,
        bool includeDistinctFilter)
    {
        // Only OST_Assemblies is scanned, so every filter offered comes from assembly parameters.
        return new AvailableFiltersByParamInfoFromCategoriesProvider(docH,
                new CategoryNotTypeElementsFilterProvider(false),
                HostAssemblyElementsProviderFactory.CreateHostAssemblyFilter(HostType.Undefined))
            .Provide(new List<BuiltInCategory>() { BuiltInCategory.OST_Assemblies });
    }
}
