using System.IO;
using System.Linq;
using EvdaNex.Repository.Data.Factory.Interfaces;

namespace EvdaNex.Repository.Data.FilePathFactories;

/// <summary>
/// Gives the path of a new XML file in a folder for a name: characters not allowed in file names
/// become '_', and " (n)" is added when the file exists already.
/// </summary>
public class XmlFilePathFactory : IFactory<string, string>
{
    private readonly string _folder;

    public XmlFilePathFactory(string folder)
    {
        _folder = folder;
    }

    public string Construct(string name)
    {
        var safe = new string((name ?? "").Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray()).Trim();
        if (safe.Length == 0)
            safe = "Configuration";
        var path = Path.Combine(_folder, safe + ".xml");
        for (var n = 1; File.Exists(path); n++)
            path = Path.Combine(_folder, $"{safe} ({n}).xml");
        return path;
    }
}
