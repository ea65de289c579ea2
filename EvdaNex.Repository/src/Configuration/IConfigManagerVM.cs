namespace EvdaNex.Repository.Configuration;

/// <summary>
/// What a configuration window asks of its manager.
/// </summary>
public interface IConfigManagerVM<TVM>
{
    /// <summary>A view model of the configuration that is current in the manager.</summary>
    TVM GetCurentConfigVM();

    /// <summary>Saves the current configuration and records it as the current one.</summary>
    bool SaveAndSetDefaultConfig();
}
