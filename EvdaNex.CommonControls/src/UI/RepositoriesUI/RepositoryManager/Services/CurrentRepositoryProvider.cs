using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using EvdaNex.Repository.Common;
using EvdaNex.Repository.Configuration;
using EvdaNex.Repository.Configuration.Interfaces;
using EvdaNex.Repository.Data.Factory.Interfaces;
using EvdaNex.Repository.Repositories.Interfaces;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services;

/// <summary>
/// Finds and records the current configuration of a folder; the record is the
/// <see cref="CurrentRepository"/> file in that folder.
/// </summary>
public class CurrentRepositoryProvider<T> where T : class, IConfiguration
{
    private readonly IDirectoryRepository<T> _repository;
    private readonly IFactory<IRepository<CurrentRepository>, string> _recordFactory;

    public CurrentRepositoryProvider(IDirectoryRepository<T> repository, IFactory<IRepository<CurrentRepository>, string> recordFactory)
    {
        _repository = repository;
        _recordFactory = recordFactory;
    }

    private IRepository<CurrentRepository> Record => _recordFactory.Construct(Path.Combine(_repository.Folder, CurrentRepository.RecordFileName));

    /// <summary>The current configuration of the folder (see <see cref="GetCurrent"/>).</summary>
    public T GetCurrentRepository(IFactory<List<T>> defaultsFactory) => GetCurrent(_repository.LoadAll(), defaultsFactory).Item;

    /// <summary>
    /// The entry of <paramref name="available"/> the record names (by GUID, which a rename keeps; among
    /// equal GUIDs the recorded file).
    /// Otherwise the first default configuration: its entry in the list, or a new file saved in
    /// the folder and added to the list; that entry is then recorded as current.
    /// </summary>
    public DeserializedObjectFromFile<T> GetCurrent(List<DeserializedObjectFromFile<T>> available, IFactory<List<T>> defaultsFactory)
    {
        var record = Record.Load();
        var current = record == null ? null
            : available.Where(x => x.Item.GUID == record.Guid)
                .OrderBy(x => string.Equals(Path.GetFileName(x.FilePath), record.FileName, StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                .FirstOrDefault();
        if (current != null)
            return current;

        var byDefault = defaultsFactory.Construct().First();
        current = available.FirstOrDefault(x => x.Item.GUID == byDefault.GUID);
        if (current == null)
        {
            current = _repository.Add(byDefault, byDefault.ConfigurationName);
            available.Add(current);
        }
        SetCurrent(current);
        return current;
    }

    /// <summary>Records the entry as the current configuration of the folder.</summary>
    public void SetCurrent(DeserializedObjectFromFile<T> entry) =>
        Record.Save(new CurrentRepository { FileName = Path.GetFileName(entry.FilePath), Guid = entry.Item.GUID });
}
