using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvdaNex.Repository.Common;

namespace EvdaNex.Repository.Data.Xml.Implamantations.CollectionRepos.ImplementationsFscore;

/// <summary>
/// Reads the XML files of a folder that hold a T.
/// </summary>
public static class XmlFolderReader
{
    /// <summary>
    /// Each *.xml file of the folder (top level, by file name) that <paramref name="read"/> turns
    /// into a T; files that give null or fail to read (other records, broken XML) are skipped.
    /// A missing folder gives an empty list.
    /// </summary>
    public static List<DeserializedObjectFromFile<T>> Read<T>(string folder, Func<string, T> read) where T : class
    {
        var result = new List<DeserializedObjectFromFile<T>>();
        if (!Directory.Exists(folder))
            return result;
        foreach (var path in Directory.GetFiles(folder, "*.xml").OrderBy(x => x, StringComparer.OrdinalIgnoreCase))
        {
            T item = null;
            try
            {
                item = read(path);
            }
            catch (Exception)
            {
            }
            if (item != null)
                result.Add(new DeserializedObjectFromFile<T>(item, path));
        }
        return result;
    }
}
