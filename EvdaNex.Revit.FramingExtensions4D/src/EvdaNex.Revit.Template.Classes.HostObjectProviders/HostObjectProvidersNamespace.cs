namespace EvdaNex.Revit.Template.Classes.HostObjectProviders
{
    /// <summary>
    /// Holds the namespace EvdaNex.Revit.Template.Classes.HostObjectProviders, which the add-in imports without
    /// using a type of it (a namespace without a public type does not exist for the compiler).
    /// </summary>
    public static class HostObjectProvidersNamespace
    {
    }
}
