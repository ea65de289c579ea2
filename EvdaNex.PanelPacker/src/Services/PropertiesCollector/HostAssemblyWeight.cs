/*
 * Fills a panel's Mass from the first of three mass parameters that holds a non-zero value, then
 * passes the panel to the next collector in the chain.
 */
using EvdaNex.BimCore.Services.Parameters;
using EvdaNex.BimCore.Services.Parameters.ParameterValues.Double;
using EvdaNex.Common.ChainedRules.Interfaces;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.Utilities.Extensions;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace EvdaNex.PanelPacker.Services.PropertiesCollector;

public class HostAssemblyWeight : IParameterValueCollector<IPanelAssembly, Element, Parameter, object>
{
    public IValueGeterAndSetter<Element, Parameter, object> ParameterValueProvider { get; set; }
    public IChainedCollector<IPanelAssembly> NextStep { get; set; }

    /// <summary>
    /// The list order sets the priority: framing member mass first, then assembly mass, then
    /// element mass.
    /// </summary>
    private List<IValueGeterAndSetter<Element, Parameter, object>> AvailableParameterValueProviders { get; set; } = new List<IValueGeterAndSetter<Element, Parameter, object>>
    {
        new DoubleByParamValueProvider(new ParameterByParameterNameProviderAndSharedOrNot("Framing Member Mass", true), false),
        new DoubleByParamValueProvider(new ParameterByParameterNameProviderAndSharedOrNot("Assembly Mass", true), false),
        new DoubleByParamValueProvider(new ParameterByParameterNameProviderAndSharedOrNot("Element Mass", true), false)
    };
    public void Collect(IPanelAssembly item)
    {
        foreach(var provider in AvailableParameterValueProviders)
        {
            // Each try overwrites Mass. If all three read 0, Mass ends as 0 and
            // ParameterValueProvider keeps whatever it held before.
            item.Mass = (double)provider?.Provide(item.E);
            if (!item.Mass.IsDoubleEqual(0d))
            {
                // The winning reader is stored in ParameterValueProvider and stays there across
                // later calls on this instance until another reader wins.
                ParameterValueProvider = provider;
                break;
            }
        }

        NextStep?.Collect(item);
    }
}
