using System.Collections.ObjectModel;

namespace EvdaNex.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// View model of TreeConfigMainWindow for one configuration: the tree nodes and the save actions.
    /// Uses no WPF type.
    /// </summary>
    public abstract class TreeWindowVM
    {
        protected TreeWindowVM(object config)
        {
        }

        public ObservableCollection<TreeViewNodeProvider> TreeNodes { get; } = new ObservableCollection<TreeViewNodeProvider>();

        public virtual void SaveConfig()
        {
        }

        public virtual void SaveAsConfig()
        {
        }

        public virtual void RenameConfig()
        {
        }
    }
}
