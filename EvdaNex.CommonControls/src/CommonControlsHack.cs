namespace EvdaNex.CommonControls;

/// <summary>
/// Constructed only so that this assembly (and its resources) is loaded before its windows are
/// shown. It touches no WPF type.
/// </summary>
public class CommonControlsHack
{
}
