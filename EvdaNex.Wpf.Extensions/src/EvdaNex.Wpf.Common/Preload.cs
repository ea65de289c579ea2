namespace EvdaNex.Wpf.Common
{
    /// <summary>
    /// Constructed by EvdaNex.Wpf.Preload.Preloader only to force the assembly holding EvdaNex.Wpf.Common to load.
    /// </summary>
    public class Preload
    {
    }
}
