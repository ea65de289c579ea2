// Stand-in for Prism (Prism.Events.PubSubEvent<TPayload>): an event with a payload.
using System;

namespace Prism.Events
{
    public class PubSubEvent<TPayload> : EventBase
    {
        public void Subscribe(Action<TPayload> action) => InternalSubscribe(action, p => action((TPayload)p));
        public virtual void Publish(TPayload payload) => InternalPublish(payload);
    }
}
