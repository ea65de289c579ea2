// Stand-in for EvdaNex.Microsoft.Xaml.Behaviors.TriggerBase: a trigger of an object (nothing attaches or runs it here).
using System.Windows;

namespace EvdaNex.Microsoft.Xaml.Behaviors
{
    public abstract class TriggerBase : DependencyObject
    {
    }
}
