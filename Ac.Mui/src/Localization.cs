using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui;

/// <summary>
/// String lookup in the embedded "*MuiResource.resources" of the assemblies, for <see cref="Language"/>.
/// Order: the calling (or given) assembly, then every loaded assembly, then the default, then the key,
/// so the result is never null or empty.
/// </summary>
public static class Localization
{
    private static readonly Dictionary<Assembly, List<ResourceManager>> Managers = new();

    /// <summary>Two-letter language code used for every lookup.</summary>
    public static string Language { get; set; } = "en";

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string key) => GetString(Assembly.GetCallingAssembly(), key, (string)null);

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string key, string defaultValue) => GetString(Assembly.GetCallingAssembly(), key, defaultValue);

    public static string GetString(Assembly assembly, string key, string defaultValue)
    {
        var text = Find(assembly, key);
        if (!string.IsNullOrEmpty(text)) return text;
        return string.IsNullOrEmpty(defaultValue) ? key : defaultValue;
    }

    /// <summary>The looked-up text (or the key) formatted with <paramref name="args"/>.</summary>
    public static string GetString(Assembly assembly, string key, object[] args)
    {
        var text = GetString(assembly, key, (string)null);
        return args == null || args.Length == 0 ? text : string.Format(text, args);
    }

    /// <summary>
    /// Sets the Text of the container and of every control below it whose Name is a key,
    /// looked up first in the container's assembly; other controls keep their Text.
    /// </summary>
    public static void SetControlsText(Control container)
    {
        var text = Find(container.GetType().Assembly, container.Name);
        if (!string.IsNullOrEmpty(text)) container.Text = text;
        foreach (Control control in container.Controls)
            SetControlsText(control);
    }

    private static string Find(Assembly assembly, string key)
    {
        if (string.IsNullOrEmpty(key)) return null;
        var culture = string.IsNullOrEmpty(Language) ? CultureInfo.InvariantCulture : CultureInfo.GetCultureInfo(Language);
        return Find(assembly, key, culture) ?? AppDomain.CurrentDomain.GetAssemblies()
            .Where(a => a != assembly).Select(a => Find(a, key, culture)).FirstOrDefault(t => t != null);
    }

    private static string Find(Assembly assembly, string key, CultureInfo culture)
    {
        if (assembly == null || assembly.IsDynamic) return null;
        foreach (var manager in GetManagers(assembly))
        {
            var text = manager.GetString(key, culture);
            if (!string.IsNullOrEmpty(text)) return text;
        }
        return null;
    }

    private static List<ResourceManager> GetManagers(Assembly assembly)
    {
        lock (Managers)
        {
            if (!Managers.TryGetValue(assembly, out var list))
            {
                const string suffix = ".resources";
                list = assembly.GetManifestResourceNames()
                    .Where(n => n.EndsWith("MuiResource" + suffix, StringComparison.Ordinal))
                    .Select(n => new ResourceManager(n.Substring(0, n.Length - suffix.Length), assembly))
                    .ToList();
                Managers[assembly] = list;
            }
            return list;
        }
    }
}
