/*
 * Chooses and assembles the panel provider for a host type. Framing beams get a framing element
 * provider with framing dimension properties. Wall, floor and roof types and the suboptimal netto
 * assembly get a SelectedHostAssembliesProvider. Every other host type gets assemblies collected
 * from the documents. In the two assembly branches, part host types swap the wall, floor and roof
 * property chain for the part collector, and each Provide call builds new objects.
 */
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Services.Providers;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;
using System.Collections.Generic;

namespace EvdaNex.PanelPacker.Services.Factories
{
    public class PanelsProviderFactory : IProvider<IProvider<IEnumerable<IPanelAssembly>>>
    {
        public PanelsProviderFactory(EvdaNex.ElementExtentions.DocumentContainer docH, HostType hostType, bool exportAllInstancesVisibleInView)
        {
            _docH = docH;
            _hostType = hostType;
            _exportAllInstancesVisibleInView = exportAllInstancesVisibleInView;
        }
        public IProvider<IEnumerable<IPanelAssembly>> Provide()
        {
            // One calculator per call is shared by every property collector built below; the
            // framing branch does not use it.
            var boundaryCalculator = new EvdaNex.PanelPacker.Services.PropertiesCollector.HostAssemblyBoundaryCalculator(_docH);
            IProvider<IEnumerable<IPanelAssembly>> providerPanels;
            if (_hostType == HostType.FamilyInstanceBeam)
            {
                var framingElementsProviderFactory = new Factories.FramingElementsProviderFactory(_exportAllInstancesVisibleInView);
                var elementsProvider = framingElementsProviderFactory.Construct(_docH.AllDocumentsInfo);
                var propertiesCollector = new PropertiesCollector.FamingElementDimProperties(_docH);
                providerPanels = new HostAssembliesProvider(_docH, _hostType, elementsProvider, propertiesCollector);
            }
            else if (_hostType == HostType.WallType
                || _hostType == HostType.FloorType
                || _hostType == HostType.RoofType
                      || _hostType == HostType.AssemblyNettoEnvelopeSuboptimalNoOpenings)
            {
                var factoryFloorRoofAssemblyPropertiesCollector = new WallFloorRoofAssemblyPropertiesCollectorFactory(boundaryCalculator);
                var collector = factoryFloorRoofAssemblyPropertiesCollector.Construct();
                if (_hostType == HostType.AssemblyNettoEnvelopeSuboptimalNoOpenings)
                {
                    var factoryPartAssemblyPropertiesCollector = new PartAssemblyPropertiesCollectorFactory(boundaryCalculator);
                    collector = factoryPartAssemblyPropertiesCollector.Construct();
                }
                // No element provider is passed here, unlike the other two branches.
                providerPanels = new SelectedHostAssembliesProvider(_docH, _hostType, collector);
            }
            else
            {
                var hostAssemblyElementsProviderFactory = new Factories.HostAssemblyElementsProviderFactory(_exportAllInstancesVisibleInView);
                // The element filter from this factory is built for FamilyInstance and does not
                // depend on _hostType, so the host type reaches only HostAssembliesProvider and
                // the chosen collector.
                var elementsProvider = hostAssemblyElementsProviderFactory.Construct(_docH.AllDocumentsInfo);
                var factoryWallFloorRoofAssemblyPropertiesCollector = new WallFloorRoofAssemblyPropertiesCollectorFactory(boundaryCalculator);
                var collector = factoryWallFloorRoofAssemblyPropertiesCollector.Construct();
                // Only AssemblyBruttoEnvelopeNoOpeningsWithPart switches to the part collector
                // here. Roof or AssemblyNettoEnvelopeNoOpenings, for example, keep the length,
                // height, depth and weight chain.
                if (_hostType == HostType.AssemblyBruttoEnvelopeNoOpeningsWithPart)
                {
                    var factoryPartAssemblyPropertiesCollector = new PartAssemblyPropertiesCollectorFactory(boundaryCalculator);
                    collector = factoryPartAssemblyPropertiesCollector.Construct();
                }

                providerPanels = new HostAssembliesProvider(_docH, _hostType, elementsProvider, collector);
            }
            return providerPanels;
        }

        private EvdaNex.ElementExtentions.DocumentContainer _docH;
        private HostType _hostType;
        private readonly bool _exportAllInstancesVisibleInView;
    }
}
