using System;
using System.IO;

namespace EvdaNex.Repository.Data.Services.CustomStorage;

/// <summary>
/// Folders below the user's application-data folder.
/// </summary>
public static class UserDataFolder
{
    /// <summary>&lt;ApplicationData&gt;/&lt;parts...&gt;, created if missing.</summary>
    public static string Get(params string[] parts)
    {
        var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.Combine(parts));
        Directory.CreateDirectory(folder);
        return folder;
    }
}
