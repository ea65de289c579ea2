namespace EvdaNex.GeometryAnalyzer.Utils.CutsManipulation
{
    /// <summary>
    /// Holds no code: makes the namespace that CutsPrecollectorEmpty imports exist.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
