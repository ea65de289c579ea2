// Stand-in for Prism (Prism.Events.EventAggregator): one instance of each event type, created on first request.
using System;
using System.Collections.Generic;

namespace Prism.Events
{
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_events)
            {
                if (!_events.TryGetValue(typeof(TEventType), out var e)) _events[typeof(TEventType)] = e = new TEventType();
                return (TEventType)e;
            }
        }
    }
}
