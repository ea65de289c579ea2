using System.Collections.Generic;
using System.IO;
using EvdaNex.Repository.Common;
using EvdaNex.Repository.Data.FilePathFactories;
using EvdaNex.Repository.Data.Xml.Implamantations.CollectionRepos.ImplementationsFscore;
using EvdaNex.Repository.Data.Xml.Interfaces;
using EvdaNex.Repository.Repositories.Interfaces;

namespace EvdaNex.Repository.Repositories.Implementations;

/// <summary>
/// A folder of XML files, each holding one T. Other XML files in the folder are ignored.
/// </summary>
public class XmlDirectoryRepository<T> : IDirectoryRepository<T> where T : class
{
    private readonly IXmlFileReader<T> _reader;

    public XmlDirectoryRepository(string folder, IXmlFileReader<T> reader)
    {
        Folder = folder;
        _reader = reader;
    }

    public string Folder { get; }

    public List<DeserializedObjectFromFile<T>> LoadAll() => XmlFolderReader.Read(Folder, _reader.Read);

    public DeserializedObjectFromFile<T> Add(T item, string name)
    {
        var entry = new DeserializedObjectFromFile<T>(item, new XmlFilePathFactory(Folder).Construct(name));
        Save(entry);
        return entry;
    }

    public void Save(DeserializedObjectFromFile<T> entry) => _reader.Write(entry.FilePath, entry.Item);

    public void Rename(DeserializedObjectFromFile<T> entry, string name)
    {
        var oldPath = entry.FilePath;
        entry.FilePath = new XmlFilePathFactory(Folder).Construct(name);
        Save(entry);
        File.Delete(oldPath);
    }

    public void Delete(DeserializedObjectFromFile<T> entry) => File.Delete(entry.FilePath);
}
