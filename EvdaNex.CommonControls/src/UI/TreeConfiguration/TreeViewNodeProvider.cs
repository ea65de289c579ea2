using EvdaNex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using EvdaNex.Wpf.Extensions.ObservableCollections;

namespace EvdaNex.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// A node of the configuration tree; selecting it shows its tabs.
    /// </summary>
    public class TreeViewNodeProvider
    {
        public TreeViewNodeProvider(string displayName, ObservableCollectionEx<ITreeViewTabProvider> tabs, string key)
        {
            DisplayName = displayName;
            TabsProvider = tabs;
            Key = key;
        }

        public string DisplayName { get; }
        public ObservableCollectionEx<ITreeViewTabProvider> TabsProvider { get; }
        /// <summary>Identifies the node across view models, so a rebound window keeps showing the same node.</summary>
        public string Key { get; }
        /// <summary>Pack URI of the node's icon.</summary>
        public string ImageResourceName { get; set; }
    }
}
