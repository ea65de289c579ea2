using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;
using EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Services;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.Repository;
using EvdaNex.Repository.Common;
using EvdaNex.Repository.Configuration.Interfaces;
using EvdaNex.Repository.Data.Factory.Interfaces;
using EvdaNex.Repository.Repositories.Interfaces;
using EvdaNex.Wpf.Extensions.Base;
using EvdaNex.Wpf.Extensions.ObservableCollections;
using Prism.Events;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;

/// <summary>
/// The configurations of a folder for an editor window: the list, the current one, and the
/// save, save as, rename and delete commands. No WPF types, so it also runs headless.
/// </summary>
public class RepositoryManager<T> : ViewModelBase where T : class, IConfiguration
{
    private readonly CurrentRepositoryProvider<T> _currentProvider;
    private readonly IProviderAsync<List<DeserializedObjectFromFile<T>>> _configsProvider;
    private readonly IValueProvider<List<DeserializedObjectFromFile<T>>, List<DeserializedObjectFromFile<T>>> _checker;
    private readonly IFactory<List<T>> _defaultsFactory;
    private readonly IDirectoryRepository<T> _repository;
    private readonly IFactory<IRepository<T>, string> _fileRepositoryFactory;
    private readonly IEventAggregator _eventAggregator;
    private readonly bool _useEventForSaving;
    private DeserializedObjectFromFile<T> _currentConfig;
    private bool _initialized;

    /// <param name="useEventForSaving">
    /// When true, Save, SaveAs and Rename only publish their *InvokedEvent; the window answers with
    /// the matching Repository*Event&lt;T&gt; carrying the edited configuration, which is then
    /// written. When false they work on CurrentConfig.Item directly.
    /// </param>
    public RepositoryManager(string path, CurrentRepositoryProvider<T> currentProvider,
        IProviderAsync<List<DeserializedObjectFromFile<T>>> configsProvider,
        IValueProvider<List<DeserializedObjectFromFile<T>>, List<DeserializedObjectFromFile<T>>> checker,
        IFactory<List<T>> defaultsFactory, IDirectoryRepository<T> repository, IFactory<IRepository<T>, string> fileRepositoryFactory,
        IEventAggregator eventAggregator, bool useEventForSaving)
    {
        _currentProvider = currentProvider;
        _configsProvider = configsProvider;
        _checker = checker;
        _defaultsFactory = defaultsFactory;
        _repository = repository;
        _fileRepositoryFactory = fileRepositoryFactory;
        _eventAggregator = eventAggregator;
        _useEventForSaving = useEventForSaving;

        SaveCommand = new RelayCommand(_ => Invoke<RepositorySaveInvokedEvent>(Save));
        SaveAsCommand = new RelayCommand(_ => Invoke<RepositorySaveAsInvokedEvent>(SaveAs));
        RenameCommand = new RelayCommand(_ => Invoke<RepositoryRenameInvokedEvent>(Rename));
        DeleteCommand = new RelayCommand(_ => Delete());

        _eventAggregator.GetEvent<RepositorySaveEvent<T>>().Subscribe(Save);
        _eventAggregator.GetEvent<RepositorySaveAsEvent<T>>().Subscribe(SaveAs);
        _eventAggregator.GetEvent<RepositoryRenameEvent<T>>().Subscribe(Rename);
    }

    public ObservableCollectionEx<DeserializedObjectFromFile<T>> AvailableConfigurations { get; } = new ObservableCollectionEx<DeserializedObjectFromFile<T>>();

    /// <summary>
    /// The configuration being edited; setting it publishes <see cref="RepositoryChangedEvent{T}"/>.
    /// The entry left is read back from its file, so its unsaved edits are dropped.
    /// </summary>
    public DeserializedObjectFromFile<T> CurrentConfig
    {
        get => _currentConfig;
        set
        {
            var previous = _currentConfig;
            _currentConfig = value;
            if (previous != null && previous != value)
                previous.Item = _fileRepositoryFactory.Construct(previous.FilePath).Load() ?? previous.Item;
            OnPropertyChanged();
            if (value != null)
                _eventAggregator.GetEvent<RepositoryChangedEvent<T>>().Publish(value.Item);
        }
    }

    /// <summary>
    /// Asked for the name of a configuration made by SaveAs or Rename, with a proposed unique name
    /// ("&lt;name&gt; (n)"); returns the name to use, or null to cancel. Unset: the proposed name is used.
    /// </summary>
    public Func<string, string> NewNameProvider { get; set; }

    public ICommand SaveCommand { get; }

    public ICommand SaveAsCommand { get; }

    public ICommand DeleteCommand { get; }

    public ICommand RenameCommand { get; }

    /// <summary>
    /// Loads the list (checked by the checker) and takes the current configuration, without
    /// publishing. Runs once; later calls do nothing.
    /// </summary>
    public void Initialize()
    {
        if (_initialized)
            return;
        _initialized = true;
        var configs = _checker.Provide(_configsProvider.ProvideAsync().Result);
        _currentConfig = _currentProvider.GetCurrent(configs, _defaultsFactory);
        foreach (var config in configs)
            AvailableConfigurations.Add(config);
        OnPropertyChanged(nameof(CurrentConfig));
    }

    /// <summary>Initializes if needed, then publishes the current configuration to the window.</summary>
    public void Init()
    {
        Initialize();
        _eventAggregator.GetEvent<RepositoryChangedEvent<T>>().Publish(CurrentConfig.Item);
    }

    /// <summary>Saves the current configuration (through the window when events are used) and records it as current.</summary>
    public void SaveAndSetCurrentRepWithEvent()
    {
        Invoke<RepositorySaveInvokedEvent>(Save);
        _currentProvider.SetCurrent(CurrentConfig);
    }

    private void Invoke<TEvent>(Action<T> direct) where TEvent : PubSubEvent, new()
    {
        if (_useEventForSaving)
            _eventAggregator.GetEvent<TEvent>().Publish();
        else
            direct(CurrentConfig.Item);
    }

    private void Save(T config)
    {
        CurrentConfig.Item = config;
        _repository.Save(CurrentConfig);
    }

    /// <summary>Saves the configuration as a new one (new GUID and name) that becomes CurrentConfig.</summary>
    private void SaveAs(T config)
    {
        var name = AskName(config.ConfigurationName);
        if (name == null)
            return;
        config.GUID = Guid.NewGuid().ToString().ToUpperInvariant();
        config.ConfigurationName = name;
        var entry = _repository.Add(config, name);
        AvailableConfigurations.Add(entry);
        CurrentConfig = entry;
    }

    /// <summary>Gives the configuration a new name and file, keeping its GUID (so it stays current if it was).</summary>
    private void Rename(T config)
    {
        var name = AskName(config.ConfigurationName);
        if (name == null)
            return;
        config.ConfigurationName = name;
        CurrentConfig.Item = config;
        _repository.Rename(CurrentConfig, name);
    }

    /// <summary>Deletes the current configuration's file; the recorded current one (else the default) becomes CurrentConfig.</summary>
    private void Delete()
    {
        var deleted = CurrentConfig;
        _repository.Delete(deleted);
        var next = _currentProvider.GetCurrent(AvailableConfigurations.Where(x => x != deleted).ToList(), _defaultsFactory);
        if (!AvailableConfigurations.Contains(next))
            AvailableConfigurations.Add(next);
        // Switched before the removal, so a bound list never loses its selected item.
        CurrentConfig = next;
        AvailableConfigurations.Remove(deleted);
    }

    private string AskName(string name)
    {
        var proposed = Enumerable.Range(1, int.MaxValue).Select(n => $"{name} ({n})")
            .First(x => AvailableConfigurations.All(c => c.Item.ConfigurationName != x));
        var chosen = NewNameProvider == null ? proposed : NewNameProvider(proposed);
        return string.IsNullOrWhiteSpace(chosen) ? null : chosen.Trim();
    }
}
