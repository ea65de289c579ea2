// Stand-in for EvdaNex.Microsoft.Xaml.Behaviors.Media.PlaySoundAction: constructed only so the preloader loads this assembly.
namespace EvdaNex.Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
