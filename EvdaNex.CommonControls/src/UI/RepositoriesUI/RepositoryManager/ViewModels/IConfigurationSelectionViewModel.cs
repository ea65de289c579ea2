using System.Collections.Generic;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;

/// <summary>
/// What the configuration selection dialog shows and does.
/// </summary>
public interface IConfigurationSelectionViewModel<TItem>
{
    IEnumerable<TItem> AvailableConfigurations { get; }

    /// <summary>Starts as the current configuration.</summary>
    TItem SelectedConfiguration { get; set; }

    /// <summary>Ok: makes SelectedConfiguration the current configuration.</summary>
    void ApplySelection();
}
