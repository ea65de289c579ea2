using EvdaNex.Repository.Data.Xml.Interfaces;
using EvdaNex.Repository.Repositories.Interfaces;

namespace EvdaNex.Repository.Data.Repositories;

/// <summary>
/// A T kept in one XML file.
/// </summary>
public class XmlFileRepository<T> : IRepository<T>
{
    private readonly string _filePath;
    private readonly IXmlFileReader<T> _reader;

    public XmlFileRepository(string filePath, IXmlFileReader<T> reader)
    {
        _filePath = filePath;
        _reader = reader;
    }

    public T Load() => _reader.Read(_filePath);

    public void Save(T item) => _reader.Write(_filePath, item);
}
