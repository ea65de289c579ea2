/*
 * Fills size and mass on a panel assembly as one link of a collector chain. A beam parser is built
 * once in the constructor and parses item.E. Its solid-based L, W and H values go into Length, W
 * and H, and Mass comes from the parameter provider. The next step is called afterwards whether or
 * not parsing succeeded.
 */
using System;
using EvdaNex.BimCore.Services.Parameters.ParameterValues.Double;
using EvdaNex.BimCore.Services.Parameters;
using EvdaNex.Common.ChainedRules.Interfaces;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers;
using EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using EvdaNex.PanelPacker.Models.Interfaces;
using Autodesk.Revit.DB;

namespace EvdaNex.PanelPacker.Services.PropertiesCollector;

public class FamingElementDimProperties : IParameterValueCollector<IPanelAssembly, Element, Parameter, object>
{
    public IValueGeterAndSetter<Element, Parameter, object> ParameterValueProvider { get; set; } = new DoubleByParamValueProvider(
        new ParameterByParameterNameProviderAndSharedOrNot("Framing Member Mass"));

    public IChainedCollector<IPanelAssembly> NextStep { get; set; }
    DocumentContainer _docH;

    IBeamParserWithMarkingCollector _beamParser { get; set; }

    public FamingElementDimProperties(DocumentContainer docH)
    {
        _docH = docH;
        _beamParser = new BeamParserOnlyBoundigPlanesProvider().Construct();
    }

    public void Collect(IPanelAssembly item)
    {
        try
        {
            var parsedBeam = _beamParser.Parse(item.E);

            // A null parse leaves all four values as they were.
            if (parsedBeam != null)
            {
                item.Length = parsedBeam.L_by_Solids;
                item. W = parsedBeam.W_by_Solids;
                item. H = parsedBeam.H_by_Solids;
                // Mass is set last. If reading it throws, the three sizes already written stay,
                // and the exception is swallowed below.
                item.Mass = (double)ParameterValueProvider?.Provide(item.E);
            }
        }
        catch (Exception ex)
        {

        }

        NextStep?.Collect(item);
    }
}
