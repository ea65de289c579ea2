using System.Collections.Generic;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.Repository;
using EvdaNex.Repository.Common;
using EvdaNex.Repository.Configuration.Interfaces;
using EvdaNex.Repository.Data.Factory.Interfaces;
using EvdaNex.Repository.Repositories.Interfaces;
using EvdaNex.Wpf.Extensions.Base;
using Prism.Events;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;

/// <summary>
/// Lists the configurations of a folder for choosing one; <see cref="ApplySelection"/> records the
/// chosen one as current, so <see cref="CurrentRepositoryProvider{T}"/> returns it afterwards.
/// </summary>
public class ConfigurationSelectionViewModel<T> : ViewModelBase, IConfigurationSelectionViewModel<DeserializedObjectFromFile<T>>
    where T : class, IConfiguration
{
    private readonly CurrentRepositoryProvider<T> _currentProvider;
    private DeserializedObjectFromFile<T> _selectedConfiguration;

    /// <summary>
    /// Loads the list at once (the provider may first copy library configurations into the
    /// folder); when no configuration is current yet, the first default one is saved and made current.
    /// </summary>
    public ConfigurationSelectionViewModel(WorkMode mode, IEventAggregator eventAggregator, string path,
        CurrentRepositoryProvider<T> currentProvider, IProviderAsync<List<DeserializedObjectFromFile<T>>> configsProvider,
        IValueProvider<List<DeserializedObjectFromFile<T>>, List<DeserializedObjectFromFile<T>>> checker,
        IFactory<List<T>> defaultsFactory, IDirectoryRepository<T> repository, IFactory<IRepository<T>, string> fileRepositoryFactory)
    {
        _currentProvider = currentProvider;
        var configs = checker.Provide(configsProvider.ProvideAsync().Result);
        _selectedConfiguration = currentProvider.GetCurrent(configs, defaultsFactory);
        AvailableConfigurations = configs;
    }

    public IEnumerable<DeserializedObjectFromFile<T>> AvailableConfigurations { get; }

    public DeserializedObjectFromFile<T> SelectedConfiguration
    {
        get => _selectedConfiguration;
        set => SetProperty(ref _selectedConfiguration, value);
    }

    public void ApplySelection()
    {
        if (SelectedConfiguration == null)
            return;
        _currentProvider.SetCurrent(SelectedConfiguration);
    }
}
