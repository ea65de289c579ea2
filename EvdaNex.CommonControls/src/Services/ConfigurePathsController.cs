using System.IO;
using EvdaNex.Repository.Data.Factory.Implemantations;
using EvdaNex.Repository.Repositories.Interfaces;
using EvdaNex.Repository.Setup;
using EvdaNex.Utilities.AppDomainUtils;

namespace EvdaNex.CommonControls.Services;

/// <summary>
/// Keeps the folder of the configurations in ConfigurationPaths.xml in the user's
/// application-data folder of the product.
/// </summary>
public class ConfigurePathsController
{
    private readonly string _settingsFolder;
    private readonly IRepository<RepositorySettings> _settings;

    private ConfigurePathsController(string settingsFolder)
    {
        _settingsFolder = settingsFolder;
        _settings = new XmlRepositoryFullReaderFactory<RepositorySettings>().Construct(Path.Combine(settingsFolder, "ConfigurationPaths.xml"));
    }

    public static ConfigurePathsController Create() =>
        new ConfigurePathsController(ApplicationData.GetApplicationDataAndToolFolder());

    /// <summary>Used when no folder was chosen: "Configurations" in the settings folder.</summary>
    public string DefaultLocation => Path.Combine(_settingsFolder, "Configurations");

    /// <summary>The chosen folder, else <see cref="DefaultLocation"/>; created if missing.</summary>
    public string GetActiveLocation()
    {
        var folder = _settings.Load()?.ActiveLocation;
        if (string.IsNullOrWhiteSpace(folder))
            folder = DefaultLocation;
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>Stores the folder GetActiveLocation returns from now on; null or empty means the default.</summary>
    public void SetActiveLocation(string folder) => _settings.Save(new RepositorySettings { ActiveLocation = folder });
}
