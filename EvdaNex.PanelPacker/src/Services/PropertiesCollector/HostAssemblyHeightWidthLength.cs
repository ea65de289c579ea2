/*
 * Reads height, width and length parameters from item.E through three replaceable providers and
 * writes them onto the panel assembly. The larger of height and width goes into H and the smaller
 * into W before the next step of the chain is called.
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

public class HostAssemblyHeightWidthLength : IParameterValueCollector<IPanelAssembly, Element, Parameter, object>
{
    private HostAssemblyBoundaryCalculator _boundaryCalculator;
    public IValueGeterAndSetter<Element, Parameter, object> ParameterValueProvider { get; set; } = new DoubleByParamValueProvider(new ParameterByParameterNameProviderAndSharedOrNot(
        HostAssemblyElementsProviderFactory.HeightParamName));
    public IValueGeterAndSetter<Element, Parameter, object> ParameterValueProviderW { get; set; } = new DoubleByParamValueProvider(new ParameterByParameterNameProviderAndSharedOrNot(
        HostAssemblyElementsProviderFactory.WidthParamName));
    public IValueGeterAndSetter<Element, Parameter, object> ParameterValueProviderL { get; set; } = new DoubleByParamValueProvider(new ParameterByParameterNameProviderAndSharedOrNot(
        HostAssemblyElementsProviderFactory.LengthParamName));

    public IChainedCollector<IPanelAssembly> NextStep { get; set; }

    public HostAssemblyHeightWidthLength(HostAssemblyBoundaryCalculator boundaryCalculator)
    {
        _boundaryCalculator = boundaryCalculator;
    }

    public void Collect(IPanelAssembly item)
    {
        // All three are read before any is written, so the swap below compares the raw values.
        var h = (double)ParameterValueProvider?.Provide(item.E);
        var w = (double)ParameterValueProviderW?.Provide(item.E);
        var l = (double)ParameterValueProviderL?.Provide(item.E);

        item.H = h;

        item.W = w;

        // Swaps so H is never less than W. For example, h 0.3 and w 2.5 give W 0.3 and H 2.5,
        // while equal values stay as read.
        if (h < w)
        {
            item.W = h;
            item.H = w;
        }

        // Length is taken as read and plays no part in the swap.
        item.Length = l;

        NextStep?.Collect(item);
    }
}
