// Stand-in for Prism (Prism.Events.PubSubEvent): an event without payload.
using System;

namespace Prism.Events
{
    public class PubSubEvent : EventBase
    {
        public void Subscribe(Action action) => InternalSubscribe(action, _ => action());
        public virtual void Publish() => InternalPublish(null);
    }
}
