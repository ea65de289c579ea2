// Stand-in for Prism (Prism.Events.EventBase): keeps subscribers (strong references) in subscription order.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Events
{
    public abstract class EventBase
    {
        private readonly List<Action<object>> _subscriptions = new List<Action<object>>();

        /// <summary>invoke: calls the subscriber with the payload (ignored by payload-less events).</summary>
        protected void InternalSubscribe(Delegate action, Action<object> invoke)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            lock (_subscriptions) _subscriptions.Add(invoke);
        }

        /// <summary>Calls every subscriber, in order of subscription, with the payload.</summary>
        protected void InternalPublish(object payload)
        {
            List<Action<object>> actions;
            lock (_subscriptions) actions = _subscriptions.ToList();
            foreach (var action in actions) action(payload);
        }
    }
}
