using Prism.Events;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;

/// <summary>
/// Save was asked for; the window answers with <see cref="RepositorySaveEvent{T}"/> carrying the edited configuration.
/// </summary>
public class RepositorySaveInvokedEvent : PubSubEvent
{
}
