using Prism.Events;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;

/// <summary>
/// Carries the edited configuration; the repository manager writes it to the current configuration's file.
/// </summary>
public class RepositorySaveEvent<T> : PubSubEvent<T>
{
}
