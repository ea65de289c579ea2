// Stand-in for EvdaNex.Microsoft.Xaml.Behaviors.TriggerCollection: the triggers of one object.
using System.Collections.ObjectModel;

namespace EvdaNex.Microsoft.Xaml.Behaviors
{
    public sealed class TriggerCollection : Collection<TriggerBase>
    {
        internal TriggerCollection() { }
    }
}
