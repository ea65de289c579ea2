// Stand-in for EvdaNex.Microsoft.Xaml.Behaviors.TriggerBase: a trigger attached to an object.
using System.Windows;

namespace EvdaNex.Microsoft.Xaml.Behaviors
{
    public abstract class TriggerBase : DependencyObject
    {
        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject) => AssociatedObject = dependencyObject;
    }
}
