// Stand-in for Prism (Prism.Events.SubscriptionToken): identifies a subscription; Dispose unsubscribes.
using System;

namespace Prism.Events
{
    public sealed class SubscriptionToken : IDisposable
    {
        private Action<SubscriptionToken> _unsubscribe;
        public SubscriptionToken(Action<SubscriptionToken> unsubscribeAction) => _unsubscribe = unsubscribeAction;

        public void Dispose()
        {
            _unsubscribe?.Invoke(this);
            _unsubscribe = null;
        }
    }
}
