namespace EvdaNex.Wpf.Extensions;

/// <summary>
/// Constructed at start-up only so that this assembly is loaded before the first window. It
/// touches no WPF type, so it also works where WPF is absent.
/// </summary>
public class WpfStylesPreload
{
}
