namespace EvdaNex.Repository.Data.Xml.Interfaces;

/// <summary>
/// Reads and writes one XML file holding a T.
/// </summary>
public interface IXmlFileReader<T>
{
    /// <summary>The T in the file, or null when the file is missing or holds something else.</summary>
    T Read(string path);

    /// <summary>Writes the item, creating the folder if needed.</summary>
    void Write(string path, T item);
}
