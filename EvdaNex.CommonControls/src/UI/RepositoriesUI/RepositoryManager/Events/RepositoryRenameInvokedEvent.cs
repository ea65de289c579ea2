using Prism.Events;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Events;

/// <summary>
/// Rename was asked for; the window answers with <see cref="RepositoryRenameEvent{T}"/> carrying the edited configuration.
/// </summary>
public class RepositoryRenameInvokedEvent : PubSubEvent
{
}
