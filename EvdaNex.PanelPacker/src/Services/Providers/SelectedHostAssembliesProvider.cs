using System.Collections.Generic;
using System.Linq;
using Ac.Mui;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using EvdaNex.Common.ChainedRules.Interfaces;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Models.Implementations;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Services.Factories;
using EvdaNex.Revit.Extentions.InsertElements.ByCategory.RulesConfiguration;

namespace EvdaNex.PanelPacker.Services.Providers
{
    /// <summary>
    /// Like HostAssembliesProvider, for the elements the user picks in the active document: those
    /// that pass the assembly filter (an assembly with the size parameters) become panels. The host
    /// type is already built into the chain.
    /// </summary>
    public class SelectedHostAssembliesProvider : IProvider<IEnumerable<IPanelAssembly>>
    {
        private readonly DocumentContainer _docH;
        private readonly IParameterValueCollector<IPanelAssembly, Element, Parameter, object> _collector;

        public SelectedHostAssembliesProvider(DocumentContainer docH, HostType hostType,
            IParameterValueCollector<IPanelAssembly, Element, Parameter, object> collector)
        {
            _docH = docH;
            _collector = collector;
        }

        public IEnumerable<IPanelAssembly> Provide()
        {
            var references = _docH.ActiveUiDocument.Selection.PickObjects(ObjectType.Element,
                Localization.GetString("messageSelectHostAssemblyPressEscapeToEndSelection"));
            var filter = HostAssemblyElementsProviderFactory.CreateHostAssemblyFilter(HostType.FamilyInstance);
            var hostInfo = _docH.AllDocumentsInfo.FirstOrDefault();
            return references.Select(r => _docH.Doc.GetElement(r))
                .Where(e => e != null && filter.Belongs(e))
                .Select(e => HostAssembliesProvider.Collect(new PanelAssembly(e) { DocInfo = hostInfo }, _collector))
                .ToList();
        }
    }
}
