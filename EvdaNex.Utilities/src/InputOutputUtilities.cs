using System;
using System.IO;

namespace EvdaNex.Utilities;

public static class InputOutputUtilities
{
    /// <summary>
    /// Creates the folder <paramref name="path"/>; when it already exists, creates "path_1", "path_2" ...
    /// instead and returns that name in <paramref name="path"/>. False when the folder cannot be created.
    /// </summary>
    public static bool CreateDirectoryWithNumber(ref string path)
    {
        try
        {
            var candidate = path;
            for (var i = 1; Directory.Exists(candidate) || File.Exists(candidate); i++)
            {
                candidate = $"{path}_{i}";
            }
            Directory.CreateDirectory(candidate);
            path = candidate;
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    /// <summary>True when <paramref name="path"/> names an existing file; false for null or "".</summary>
    public static bool FileExists(string path) => !string.IsNullOrEmpty(path) && File.Exists(path);
}
