namespace EvdaNex.Revit.RepositoryRoutines
{
    /// <summary>
    /// Holds no code: makes the namespace that RadiatorSymbolInfo imports exist.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
