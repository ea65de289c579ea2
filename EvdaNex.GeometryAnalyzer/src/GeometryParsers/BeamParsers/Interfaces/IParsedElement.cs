namespace EvdaNex.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces
{
    /// <summary>
    /// Sizes of a parsed element: length along its axis, width across it, height.
    /// </summary>
    public interface IParsedElement
    {
        double L_by_Solids { get; }
        double W_by_Solids { get; }
        double H_by_Solids { get; }
    }
}
