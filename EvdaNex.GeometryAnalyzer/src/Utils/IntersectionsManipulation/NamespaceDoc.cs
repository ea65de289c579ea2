namespace EvdaNex.GeometryAnalyzer.Utils.IntersectionsManipulation
{
    /// <summary>
    /// Holds no code: makes the namespace that CutsPrecollectorEmpty imports exist.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
