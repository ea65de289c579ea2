namespace EvdaNex.GeometryAnalyzer.Models
{
    /// <summary>
    /// Which faces of a layered host to collect.
    /// </summary>
    public enum LayerType
    {
        Top,
        Structure,
        SideFaceFinish,
        SideFaceCore
    }
}
