using EvdaNex.Repository.Data.Factory.Interfaces;
using EvdaNex.Repository.Data.Repositories;
using EvdaNex.Repository.Data.Xml.Interfaces;
using EvdaNex.Repository.Repositories.Interfaces;

namespace EvdaNex.Repository.Data.Factory.Implemantations;

/// <summary>
/// Builds the repository of one XML file from its path.
/// </summary>
public class XmlRepositoryFullReaderFactory<T> : IFactory<IRepository<T>, string> where T : class
{
    private readonly IXmlFileReader<T> _reader;

    /// <param name="reader">Reads and writes the files; null means <see cref="XmlFullReaderFactory{T}"/>.</param>
    public XmlRepositoryFullReaderFactory(IXmlFileReader<T> reader = null)
    {
        _reader = reader ?? new XmlFullReaderFactory<T>();
    }

    public IRepository<T> Construct(string filePath) => new XmlFileRepository<T>(filePath, _reader);
}
