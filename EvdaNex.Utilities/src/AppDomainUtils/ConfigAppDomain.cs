using System;

namespace EvdaNex.Utilities.AppDomainUtils;

/// <summary>Settings of the running component, shared by everything loaded in this application domain.</summary>
public static class ConfigAppDomain
{
    public static string Language { get; private set; }
    public static string ProductH24 { get; private set; }
    public static string SubProductH24 { get; private set; }
    private static string _componentName;
    public static string ComponentLibaryPath { get; private set; }

    /// <summary>The language set by <see cref="InitAppDomain"/>, else <paramref name="defaultLanguage"/>.</summary>
    public static string GetDesiredLanguage(string defaultLanguage) =>
        string.IsNullOrEmpty(Language) ? defaultLanguage : Language;

    /// <summary>
    /// Stores the component's settings and makes sure its per-user folder
    /// (<see cref="ApplicationData.GetApplicationDataAndToolFolder"/>) exists; a failure there is a global error.
    /// </summary>
    public static void InitAppDomain(string language, string productH24, string subProductH24, string helpUrl, string displayName)
    {
        Language = language;
        ProductH24 = productH24;
        SubProductH24 = subProductH24;
        _componentName = displayName;
        try
        {
            ApplicationData.GetApplicationDataAndToolFolder();
        }
        catch (Exception ex)
        {
            GlobalErrorHandler.Add(ex);
        }
    }

    public static void SetComponentName(string name) => _componentName = name;

    public static void SetComponentLibaryPath(string path) => ComponentLibaryPath = path;

    public static string GetComponentDisplayName() => _componentName;
}
