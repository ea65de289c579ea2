/*
 * Describes one tab of a configuration tree view: the constructor copies the template tag, display
 * name and outer image into inherited members, with the image defaulting to an empty string.
 */
using EvdaNex.CommonControls.UI.TreeConfiguration.Classes;
using System.Windows;

namespace EvdaNex.PanelPacker.UI.PackageConfigUI
{
    public class ConfigurationTreeTab :TreeViewTabProviderBase
    {
        public ConfigurationTreeTab(string templateTag, string displayName, string tabOuterImage = "")
        {
            TAG = templateTag;
            DisplayName = displayName;
            TabOutterImage = tabOuterImage;

        }

        public void RefreshTabImages(ConfigurationMainViewModel settings)
        {
        }

    }
}
