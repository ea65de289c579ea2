/*
 * Code-behind for the secondary row spacing control; its constructor only loads the XAML markup
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace EvdaNex.PanelPacker.UI.StackDimmensionsUI
{
    /// <summary>
    /// Interaction logic for PackageSecondarySpacingView.xaml
    /// </summary>
    public partial class PackageSecondarySpacingView : UserControl
    {
        public PackageSecondarySpacingView()
        {
            InitializeComponent();
        }
    }
}
