using Prism.Events;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;

/// <summary>
/// Save as was asked for; the window answers with <see cref="RepositorySaveAsEvent{T}"/> carrying the edited configuration.
/// </summary>
public class RepositorySaveAsInvokedEvent : PubSubEvent
{
}
