using Autodesk.Revit.DB;

namespace EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    public interface IBeamParserWithMarkingCollector
    {
        /// <summary>
        /// The parsed beam, or null when the element has no geometry to measure.
        /// </summary>
        IParsedElement Parse(Element element);
    }
}
