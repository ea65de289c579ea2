/*
 * WPF user control whose constructor only builds its XAML markup by calling InitializeComponent.
 */
using System.Windows.Controls;

namespace EvdaNex.PanelPacker.UI.GroupBySettingsUI
{
    public partial class GroupBySettingsView : UserControl
    {
        public GroupBySettingsView()
        {
            InitializeComponent();
        }
    }
}
