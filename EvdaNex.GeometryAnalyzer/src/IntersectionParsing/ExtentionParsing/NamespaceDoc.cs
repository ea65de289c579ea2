namespace EvdaNex.GeometryAnalyzer.IntersectionParsing.ExtentionParsing
{
    /// <summary>
    /// Holds no code: makes the namespace that CutsPrecollectorEmpty imports exist.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
