using Prism.Events;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;

/// <summary>
/// Carries the edited configuration; the repository manager saves a copy of it under a new name, which becomes current.
/// </summary>
public class RepositorySaveAsEvent<T> : PubSubEvent<T>
{
}
