using Prism.Events;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;

/// <summary>
/// Carries the edited configuration; the repository manager saves it under a new name, in place of the current file.
/// </summary>
public class RepositoryRenameEvent<T> : PubSubEvent<T>
{
}
