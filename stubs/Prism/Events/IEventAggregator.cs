// Stand-in for Prism (Prism.Events.IEventAggregator): hands out one event instance per event type.
namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }
}
