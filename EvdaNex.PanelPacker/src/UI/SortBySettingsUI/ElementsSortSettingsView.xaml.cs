/*
 * Code-behind for the element sort settings control; its constructor only loads the XAML markup
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace EvdaNex.PanelPacker.UI.SortBySettingsUI
{
    /// <summary>
    /// Interaction logic for ElementsSortSettingsView.xaml
    /// </summary>
    public partial class ElementsSortSettingsView : UserControl
    {
        public ElementsSortSettingsView()
        {
            InitializeComponent();
        }
    }
}
