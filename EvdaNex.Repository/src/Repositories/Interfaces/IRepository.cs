namespace EvdaNex.Repository.Repositories.Interfaces;

/// <summary>
/// A T kept in one file.
/// </summary>
public interface IRepository<T>
{
    /// <summary>The stored T, or null (default) when the file is missing or holds something else.</summary>
    T Load();

    void Save(T item);
}
