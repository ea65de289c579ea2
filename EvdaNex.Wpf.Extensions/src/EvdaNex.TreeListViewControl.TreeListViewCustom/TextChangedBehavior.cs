namespace EvdaNex.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// Constructed by EvdaNex.Wpf.Preload.Preloader only to force the assembly holding the tree list view types to load.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}
