using EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers
{
    public class BeamParserOnlyBoundigPlanesProvider
    {
        public IBeamParserWithMarkingCollector Construct()
        {
            return new BeamParserOnlyBoundigPlanes();
        }
    }
}
