/*
 * Sets W on a panel assembly from the parameter named by
 * HostAssemblyElementsProviderFactory.WidthParamName, read as a double from item.E. It then passes
 * the item to the next collector in the chain if one is set.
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

public class HostAssemblyDepth : IParameterValueCollector<IPanelAssembly, Element, Parameter, object>
{
    private HostAssemblyBoundaryCalculator _boundaryCalculator;

    public IValueGeterAndSetter<Element, Parameter, object> ParameterValueProvider { get; set; } = new DoubleByParamValueProvider(new ParameterByParameterNameProviderAndSharedOrNot(
        HostAssemblyElementsProviderFactory.WidthParamName));

    public IChainedCollector<IPanelAssembly> NextStep { get; set; }

    public HostAssemblyDepth(HostAssemblyBoundaryCalculator boundaryCalculator)
    {
        _boundaryCalculator = boundaryCalculator;
    }

    public void Collect(IPanelAssembly item)
    {
        // The result is unboxed directly, so any replacement provider must return a boxed double.
        item.W = (double)ParameterValueProvider?.Provide(item.E);

        NextStep?.Collect(item);
    }
}
