/*
 * Code-behind for the package dimensions control; its constructor only loads the XAML markup
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace EvdaNex.PanelPacker.UI.StackDimmensionsUI
{
    /// <summary>
    /// Interaction logic for PackageDimmensionsView.xaml
    /// </summary>
    public partial class PackageDimmensionsView : UserControl
    {
        public PackageDimmensionsView()
        {
            InitializeComponent();
        }
    }
}
