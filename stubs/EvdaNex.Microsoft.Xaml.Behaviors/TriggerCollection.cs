// Stand-in for EvdaNex.Microsoft.Xaml.Behaviors.TriggerCollection: the triggers attached to one object.
using System.Collections.ObjectModel;
using System.Windows;

namespace EvdaNex.Microsoft.Xaml.Behaviors
{
    public sealed class TriggerCollection : Collection<TriggerBase>
    {
        internal TriggerCollection(DependencyObject associatedObject) => AssociatedObject = associatedObject;

        public DependencyObject AssociatedObject { get; }

        protected override void InsertItem(int index, TriggerBase item)
        {
            base.InsertItem(index, item);
            item.Attach(AssociatedObject);
        }
    }
}
