/*
 * Code-behind for a WPF user control that adds no logic beyond loading its XAML-declared content.
 */
using System.Windows.Controls;

namespace EvdaNex.CommonControls.UI.ItemsSelection
{
    /// <summary>
    /// Interaction logic for SimpleMultiSelectionUserControl.xaml
    /// </summary>
    public partial class SimpleMultiSelectionUserControl : UserControl
    {
        public SimpleMultiSelectionUserControl()
        {
            // Builds the XAML-defined elements; they cannot be accessed before this call.
            InitializeComponent();
        }
    }
}
