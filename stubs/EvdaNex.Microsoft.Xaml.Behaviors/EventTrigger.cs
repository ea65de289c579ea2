// Stand-in for EvdaNex.Microsoft.Xaml.Behaviors.EventTrigger: a trigger named after an event of its object (it has no actions here).
namespace EvdaNex.Microsoft.Xaml.Behaviors
{
    public class EventTrigger : TriggerBase
    {
        public string EventName { get; set; } = "Loaded";
    }
}
