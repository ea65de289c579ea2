/*
 * Builds the property collector for wall, floor and roof assemblies as a chain of four steps
 * (length, height, depth, weight) and returns its first step.
 */
using EvdaNex.Common.ChainedRules.Interfaces;
using EvdaNex.PanelPacker.Services.PropertiesCollector;
using EvdaNex.PanelPacker.Models.Interfaces;
using Autodesk.Revit.DB;
using EvdaNex.Repository.Data.Factory.Interfaces;

namespace EvdaNex.PanelPacker.Services.Factories
{
    public class WallFloorRoofAssemblyPropertiesCollectorFactory : IFactory<IParameterValueCollector<IPanelAssembly,Element, Parameter, object>>
    {
        public WallFloorRoofAssemblyPropertiesCollectorFactory(HostAssemblyBoundaryCalculator boundaryCalculator)
        {
            _boundaryCalculator = boundaryCalculator;
        }

        HostAssemblyBoundaryCalculator _boundaryCalculator;
        public IParameterValueCollector<IPanelAssembly, Element, Parameter, object> Construct()
        {
            var packetProviderLength = new HostAssemblyLength(                _boundaryCalculator);
            var packetProviderHeight = new HostAssemblyHeight(_boundaryCalculator);
            var packetProviderDepth = new HostAssemblyDepth(_boundaryCalculator);
            var packetProviderWeight = new HostAssemblyWeight();
            // Linking through NextStep sets the run order from the returned head. The first three
            // steps share the one boundary calculator, while the weight step takes none, and each
            // call builds a new chain.
            packetProviderLength.NextStep = packetProviderHeight;
            packetProviderHeight.NextStep = packetProviderDepth;
            packetProviderDepth.NextStep = packetProviderWeight;
            return packetProviderLength;
        }
    }
}
