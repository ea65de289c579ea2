namespace EvdaNex.Wpf.Styles
{
    /// <summary>
    /// Constructed at add-in start and at every command start only to force this assembly to load.
    /// It touches no WPF type, so it also runs where WPF is missing (Mono), and it can be built any number of times.
    /// </summary>
    public class WpfStylesPreload
    {
    }
}
