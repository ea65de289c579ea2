/*
 * Reads a panel's height from the shared parameter named by HeightParamName and stores it in H. It
 * then hands the panel to the next collector in the chain, so later steps see H already set.
 */
using EvdaNex.BimCore.Services.Parameters;
using EvdaNex.BimCore.Services.Parameters.ParameterValues.Double;
using EvdaNex.Common.ChainedRules.Interfaces;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Services.Factories;
using EvdaNex.Utilities.Extensions;
using Autodesk.Revit.DB;

namespace EvdaNex.PanelPacker.Services.PropertiesCollector;

public class HostAssemblyHeight : IParameterValueCollector<IPanelAssembly, Element, Parameter, object>
{
    private HostAssemblyBoundaryCalculator _boundaryCalculator;
    public IChainedCollector<IPanelAssembly> NextStep { get; set; }

    /// <summary>
    /// This default reader can be replaced through the setter.
    /// </summary>
    public IValueGeterAndSetter<Element, Parameter, object> ParameterValueProvider { get; set; } = new DoubleByParamValueProvider(
        new ParameterByParameterNameProviderAndSharedOrNot(HostAssemblyElementsProviderFactory.HeightParamName, true), false);


    public HostAssemblyHeight(HostAssemblyBoundaryCalculator boundaryCalculator)
    {
        _boundaryCalculator = boundaryCalculator;
    }

    public void Collect(IPanelAssembly item)
    {
        // The provided value is unboxed straight to double, so the provider has to return a boxed
        // double.
        item.H = (double)ParameterValueProvider?.Provide(item.E);

        NextStep?.Collect(item);
    }
}
