namespace EvdaNex.CommonControls.UI.TreeConfiguration.Classes.Interfaces
{
    /// <summary>
    /// One tab of a tree node: TreeConfigMainWindow shows the DataTemplate its window resources hold under TAG,
    /// with Data as the DataContext.
    /// </summary>
    public interface ITreeViewTabProvider
    {
        string TAG { get; }
        string DisplayName { get; }
        object Data { get; }
        /// <summary>When not null, the tab content is framed by a group box with this header.</summary>
        string GroupBoxDisplayName { get; }
        /// <summary>Image (pack URI) shown in the tab header when TabOutterImageVisible is true.</summary>
        string TabOutterImage { get; }
        bool TabOutterImageVisible { get; }
    }
}
