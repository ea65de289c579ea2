using EvdaNex.Repository.Data.Xml.Interfaces;
using EvdaNex.Repository.Repositories.Interfaces;

namespace EvdaNex.Repository.Data.Repositories;

/// <summary>
/// A T kept in one XML file.
/// </summary>
public class XmlFileRepository<T> : IRepository<T>
{
    private readonly IXmlFileReader<T> _reader;

    public XmlFileRepository(string filePath, IXmlFileReader<T> reader)
    {
        FilePath = filePath;
        _reader = reader;
    }

    public string FilePath { get; }

    public T Load() => _reader.Read(FilePath);

    public void Save(T item) => _reader.Write(FilePath, item);
}
