using System.Windows.Controls;
using Autodesk.Revit.DB;

namespace EvdaNex.CommonControls.UI.TreeConfiguration.Configuration
{
    /// <summary>
    /// Base of the object that connects a configuration repository to a TreeConfigMainWindow.
    /// </summary>
    public class ConfigManagerBase
    {
        public ConfigManagerBase(Document doc, TreeConfigMainWindow window)
        {
            Window = window;
        }

        public TreeConfigMainWindow Window { get; }
        /// <summary>The folder holding the configuration files.</summary>
        public string PathToConfigs { get; set; }
        /// <summary>Name of the configuration that is current when the window opens.</summary>
        public string DefaultConfigName { get; set; }
        /// <summary>The window's configuration combo box.</summary>
        public ComboBox CbConfigs { get; set; }
    }
}
