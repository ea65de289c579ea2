using System.IO;

namespace EvdaNex.Utilities.FileUtils;

public static class FileListProvider
{
    /// <summary>The files in <paramref name="folder"/> matching <paramref name="pattern"/>; empty when the folder does not exist.</summary>
    public static string[] GetFilesFiltered(string folder, string pattern, SearchOption searchOption) =>
        Directory.Exists(folder) ? Directory.GetFiles(folder, pattern, searchOption) : new string[0];
}
