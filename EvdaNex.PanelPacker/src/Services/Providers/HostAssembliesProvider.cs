using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvdaNex.BimCore.Services.ElementProviders;
using EvdaNex.Common.ChainedRules.Interfaces;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Models.Implementations;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;

namespace EvdaNex.PanelPacker.Services.Providers
{
    /// <summary>
    /// One PanelAssembly per element of the element provider, its sizes and mass filled by the
    /// collector chain. A chain step that throws stops the chain for that panel only; the panel is
    /// kept with what was read, and the panel checker reports missing sizes. The document and host
    /// type are already built into the element provider and the chain.
    /// </summary>
    public class HostAssembliesProvider : IProvider<IEnumerable<IPanelAssembly>>
    {
        private readonly IIBimElementsProvider _elementsProvider;
        private readonly IParameterValueCollector<IPanelAssembly, Element, Parameter, object> _collector;

        public HostAssembliesProvider(DocumentContainer docH, HostType hostType, IIBimElementsProvider elementsProvider,
            IParameterValueCollector<IPanelAssembly, Element, Parameter, object> collector)
        {
            _elementsProvider = elementsProvider;
            _collector = collector;
        }

        public IEnumerable<IPanelAssembly> Provide()
        {
            return _elementsProvider.Provide()
                .Select(x => Collect(new PanelAssembly(x.E) { DocInfo = x.DocInfo }, _collector))
                .ToList();
        }

        internal static IPanelAssembly Collect(PanelAssembly panel, IChainedCollector<IPanelAssembly> collector)
        {
            try
            {
                collector?.Collect(panel);
            }
            catch
            {
            }
            return panel;
        }
    }
}
