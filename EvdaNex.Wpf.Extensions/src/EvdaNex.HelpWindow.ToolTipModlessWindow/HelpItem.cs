namespace EvdaNex.HelpWindow.ToolTipModlessWindow
{
    /// <summary>
    /// Constructed by EvdaNex.Wpf.Preload.Preloader only to force the assembly holding the help window types to load.
    /// </summary>
    public class HelpItem
    {
    }
}
