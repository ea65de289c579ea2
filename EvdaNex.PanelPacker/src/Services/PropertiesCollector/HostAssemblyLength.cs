/*
 * Reads a panel's length from the shared parameter named by LengthParamName and stores it in
 * Length. It then passes the panel down the collector chain, where the packing and checking code
 * later uses the value.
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

public class HostAssemblyLength : IParameterValueCollector<IPanelAssembly, Element, Parameter, object>
{
    private HostAssemblyBoundaryCalculator _boundaryCalculator;

    public IChainedCollector<IPanelAssembly> NextStep { get; set; }

    /// <summary>
    /// This default reader can be replaced through the setter.
    /// </summary>
    public IValueGeterAndSetter<Element, Parameter, object> ParameterValueProvider { get; set; } = new DoubleByParamValueProvider(
        new ParameterByParameterNameProviderAndSharedOrNot(HostAssemblyElementsProviderFactory.LengthParamName, true), false);


    public HostAssemblyLength(HostAssemblyBoundaryCalculator boundaryCalculator)
    {
        _boundaryCalculator = boundaryCalculator;
    }

    public void Collect(IPanelAssembly item)
    {
        // The value is unboxed straight to double. A zero here is what the panel checker later
        // reports as an empty length parameter.
        item.Length = (double)ParameterValueProvider?.Provide(item.E);
        NextStep?.Collect(item);
    }
}
