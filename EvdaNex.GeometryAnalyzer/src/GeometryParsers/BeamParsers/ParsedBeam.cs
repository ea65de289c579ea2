using EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;

namespace EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers
{
    public class ParsedBeam : IParsedElement
    {
        public ParsedBeam(double length, double width, double height)
        {
            L_by_Solids = length;
            W_by_Solids = width;
            H_by_Solids = height;
        }

        public double L_by_Solids { get; }
        public double W_by_Solids { get; }
        public double H_by_Solids { get; }
    }
}
