using System.Collections.Generic;
using EvdaNex.Repository.Common;

namespace EvdaNex.Repository.Repositories.Interfaces;

/// <summary>
/// A folder of files each holding one T.
/// </summary>
public interface IDirectoryRepository<T>
{
    string Folder { get; }

    /// <summary>Every file of the folder that holds a T, in file-name order.</summary>
    List<DeserializedObjectFromFile<T>> LoadAll();

    /// <summary>Writes the item to a new file named after <paramref name="name"/> (made unique).</summary>
    DeserializedObjectFromFile<T> Add(T item, string name);

    /// <summary>Writes the entry's item to its file.</summary>
    void Save(DeserializedObjectFromFile<T> entry);

    /// <summary>Moves the entry (with its current item) to a new file named after <paramref name="name"/>.</summary>
    void Rename(DeserializedObjectFromFile<T> entry, string name);

    void Delete(DeserializedObjectFromFile<T> entry);
}
