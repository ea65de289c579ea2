using System.IO;
using System.Xml;
using System.Xml.Serialization;
using EvdaNex.Repository.Data.Xml.Interfaces;

namespace EvdaNex.Repository.Data.Factory.Implemantations;

/// <summary>
/// Reads and writes a whole T with XmlSerializer.
/// </summary>
public class XmlFullReaderFactory<T> : IXmlFileReader<T> where T : class
{
    private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(T));

    public T Read(string path)
    {
        if (!File.Exists(path))
            return null;
        using var reader = XmlReader.Create(path);
        // A file whose root element is not a T (for example another record in the same folder) gives null.
        return Serializer.CanDeserialize(reader) ? (T)Serializer.Deserialize(reader) : null;
    }

    public void Write(string path, T item)
    {
        // Serialized in memory first, so a failure leaves the old file as it was.
        using var buffer = new MemoryStream();
        Serializer.Serialize(buffer, item);
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        File.WriteAllBytes(path, buffer.ToArray());
    }
}
