using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using EvdaNex.Repository;
using EvdaNex.Repository.Common;
using EvdaNex.Repository.Data.Factory.Interfaces;
using EvdaNex.Repository.Data.Xml.Implamantations.CollectionRepos.ImplementationsFscore;
using EvdaNex.Repository.Repositories.Interfaces;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services;

/// <summary>
/// Lists the configurations (files holding a T) of a folder.
/// </summary>
public class AvailableConfigsProvider<T> : IProviderAsync<List<DeserializedObjectFromFile<T>>> where T : class
{
    private readonly string _folder;
    private readonly IFactory<IRepository<T>, string> _fileRepositoryFactory;
    private readonly bool _loadLibraryConfigs;

    /// <param name="loadLibraryConfigs">Whether <see cref="LoadLibraryConfigsCallBack"/> runs before each listing.</param>
    public AvailableConfigsProvider(string folder, IFactory<IRepository<T>, string> fileRepositoryFactory, bool loadLibraryConfigs)
    {
        _folder = folder;
        _fileRepositoryFactory = fileRepositoryFactory;
        _loadLibraryConfigs = loadLibraryConfigs;
    }

    /// <summary>Called with the folder before it is listed, to copy the library's configurations into it.</summary>
    public Action<string> LoadLibraryConfigsCallBack { get; set; }

    /// <summary>
    /// Runs synchronously on the caller's thread (the call-back may use the Revit API), and returns
    /// a completed task.
    /// </summary>
    public Task<List<DeserializedObjectFromFile<T>>> ProvideAsync()
    {
        if (_loadLibraryConfigs)
            LoadLibraryConfigsCallBack?.Invoke(_folder);
        return Task.FromResult(XmlFolderReader.Read(_folder, path => _fileRepositoryFactory.Construct(path).Load()));
    }
}
