namespace EvdaNex.GeometryAnalyzer.Models
{
    /// <summary>
    /// A cut found on a parsed element.
    /// </summary>
    public class CutInfo
    {
    }
}
