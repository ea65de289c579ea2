// Stand-in for Prism (Prism.Events.EventBase): keeps subscribers (strong references) in subscription order.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prism.Events
{
    public abstract class EventBase
    {
        private readonly List<KeyValuePair<SubscriptionToken, Action<object>>> _subscriptions = new List<KeyValuePair<SubscriptionToken, Action<object>>>();

        /// <summary>invoke: calls the subscriber with the payload (ignored by payload-less events).</summary>
        protected SubscriptionToken InternalSubscribe(Delegate action, Action<object> invoke)
        {
            if (action == null) throw new ArgumentNullException(nameof(action));
            var token = new SubscriptionToken(Unsubscribe);
            lock (_subscriptions) _subscriptions.Add(new KeyValuePair<SubscriptionToken, Action<object>>(token, invoke));
            return token;
        }

        /// <summary>Calls every subscriber, in order of subscription, with the payload.</summary>
        protected void InternalPublish(object payload)
        {
            List<Action<object>> actions;
            lock (_subscriptions) actions = _subscriptions.Select(s => s.Value).ToList();
            foreach (var action in actions) action(payload);
        }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions) _subscriptions.RemoveAll(s => s.Key == token);
        }

        public virtual bool Contains(SubscriptionToken token)
        {
            lock (_subscriptions) return _subscriptions.Any(s => s.Key == token);
        }
    }
}
