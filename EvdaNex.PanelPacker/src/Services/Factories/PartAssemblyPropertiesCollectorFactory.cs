/*
 * Builds the property collector for part assemblies as a single HostAssemblyHeightWidthLength step
 * over the boundary calculator given at construction, rather than the chained steps used for
 * walls, floors and roofs.
 */
using EvdaNex.Common.ChainedRules.Interfaces;
using EvdaNex.PanelPacker.Services.PropertiesCollector;
using EvdaNex.PanelPacker.Models.Interfaces;
using Autodesk.Revit.DB;
using EvdaNex.Repository.Data.Factory.Interfaces;

namespace EvdaNex.PanelPacker.Services.Factories
{
    public class PartAssemblyPropertiesCollectorFactory : IFactory<IParameterValueCollector<IPanelAssembly, Element, Parameter, object>>
    {
        public PartAssemblyPropertiesCollectorFactory(HostAssemblyBoundaryCalculator boundaryCalculator)
        {
            _boundaryCalculator = boundaryCalculator;
        }

        HostAssemblyBoundaryCalculator _boundaryCalculator;
        public IParameterValueCollector<IPanelAssembly, Element, Parameter, object> Construct()
        {
            // Each call returns a new collector, but all of them share the one calculator.
            return new HostAssemblyHeightWidthLength(_boundaryCalculator);
        }
    }
}
