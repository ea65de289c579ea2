using EvdaNex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;

namespace EvdaNex.CommonControls.UI.TreeConfiguration.Classes
{
    public class TreeViewTabProviderBase : ITreeViewTabProvider
    {
        public string TAG { get; set; }
        public string DisplayName { get; set; }
        public object Data { get; set; }
        public string GroupBoxDisplayName { get; set; }
        public string TabOutterImage { get; set; }
        public bool TabOutterImageVisible { get; set; }
    }
}
