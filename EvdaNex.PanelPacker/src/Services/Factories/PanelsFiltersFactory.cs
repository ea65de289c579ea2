/*
 * Turns the saved filter rules in a PackagingConfig into an element filter for one host type.
 * Provide picks the available filter definitions: framing filters for FamilyInstanceBeam and
 * assembly filters for every other type. It then picks the rule set stored for that host type and
 * hands both to FilteringRulesConverterToFilter. Any exception is shown in a Revit task dialog and
 * the result falls back to an EmptyFilter, so a failure yields that filter rather than an
 * exception.
 */
using EvdaNex.CommonControls.Filtering.Implementations.Persistance;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.Providers.FiltersProviders;
using EvdaNex.Common.Filtering.Implementations;
using EvdaNex.Common.Filtering.Interfaces;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using EvdaNex.ElementExtentions;

using FR = Autodesk.Revit.DB.Parameter;
using FrameRT = EvdaNex.Revit.FramingExtensions4D.Classes.Utils.ElementFiltering.FramingAvailableFiltersCollector;       


namespace EvdaNex.PanelPacker.Services.Factories
{
    public class PanelsFiltersFactory : IValueProvider<HostType, IFilter<Element>>
    {
        public PanelsFiltersFactory(DocumentContainer docH, PackagingConfig config)
        {
            _docH = docH;
            _config = config;
        }
        DocumentContainer _docH;
        PackagingConfig _config;
        public IFilter<Element> Provide(HostType hostType)
        {
            IFilter<Element> filter = new EmptyFilter<Element>();
            try
            {
                               {
                    List<IFilterBy<Element, FR, object>>? filterByValues = null;
                    if (hostType == HostType.FamilyInstanceBeam)
                    {
                        filterByValues = FrameRT.CollectFrameElementAvailableFilters(_docH, true);
                    }
                    else
                    {
                        filterByValues = AssembliesFiltersProvider.CollectAvailableFilters(_docH, true);
                    }

                    IFilters? filtersRules = null;
                    // Wall types and brutto envelope assemblies share the walls rules, Floor and
                    // FloorType share the floors rules, and Roof and RoofType share the roofs
                    // rules. Host types with no case here, such as FamilyInstance, leave
                    // filtersRules null.
                    switch (hostType)
                    {
                        case HostType.FamilyInstanceBeam:
                            filtersRules = _config.StructuralFramingFilterRules;
                            break;
                        case HostType.WallType:
                        case HostType.AssemblyBruttoEnvelopeNoOpenings:
                            filtersRules = _config.WallsFilterRules;
                            break;
                        case HostType.FloorType:
                        case HostType.Floor:
                            filtersRules = _config.FloorsFilterRules;
                            break;
                        case HostType.RoofType:
                        case HostType.Roof:
                            filtersRules = _config.RoofsFilterRules;
                            break;

                        case HostType.AssemblyBruttoEnvelopeNoOpeningsWithPart:
                        case HostType.AssemblyNettoEnvelopeSuboptimalNoOpenings:
                            filtersRules = _config.PartsFilterRules;
                            break;
                        // These types have no saved rules, so filtersRules stays null; Part shares
                        // its value with AssemblyBruttoEnvelopeNoOpeningsWithPart (parts rules above).
                        case HostType.AssemblyNettoEnvelopeNoOpenings:
                            break;
                        case HostType.FamilyType:
                            break;
                    }

                    // The rules and the available definitions are chosen separately: a beam host
                    // type pairs framing rules with framing definitions, while every other type
                    // pairs its rules with assembly definitions.
                    filter = FilteringRulesConverterToFilter<Element, FR>.ConstructFilter(filtersRules, filterByValues);
                }
            }


            catch (System.Exception ex)
            {
                // The modal dialog blocks until it is dismissed, and then the empty filter
                // replaces any partial result.
                Autodesk.Revit.UI.TaskDialog.Show("Error", ex.Message);
                filter = new EmptyFilter<Element>();
            }
            return filter;
        }
    }
}
