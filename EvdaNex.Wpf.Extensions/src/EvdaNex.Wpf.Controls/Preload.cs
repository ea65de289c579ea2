namespace EvdaNex.Wpf.Controls
{
    /// <summary>
    /// Constructed by EvdaNex.Wpf.Preload.Preloader only to force the assembly holding EvdaNex.Wpf.Controls to load.
    /// </summary>
    public class Preload
    {
    }
}
