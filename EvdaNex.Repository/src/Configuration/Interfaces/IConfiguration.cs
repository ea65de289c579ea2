namespace EvdaNex.Repository.Configuration.Interfaces;

/// <summary>
/// A named configuration; the GUID stays the same when it is renamed.
/// </summary>
public interface IConfiguration
{
    string GUID { get; set; }

    string ConfigurationName { get; set; }
}
