namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.ViewModels;

/// <summary>
/// What the configuration dialog is opened for.
/// </summary>
public enum WorkMode
{
    /// <summary>Choose the configuration to work with; it becomes the current one.</summary>
    Select
}
