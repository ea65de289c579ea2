using Prism.Events;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;

/// <summary>
/// Published by the repository manager with the configuration that became current.
/// </summary>
public class RepositoryChangedEvent<T> : PubSubEvent<T>
{
}
