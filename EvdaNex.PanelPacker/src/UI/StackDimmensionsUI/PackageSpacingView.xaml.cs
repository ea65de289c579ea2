/*
 * Code-behind for the package spacing control; its constructor only loads the XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace EvdaNex.PanelPacker.UI.StackDimmensionsUI
{
    /// <summary>
    /// Interaction logic for PackageSpacingView.xaml
    /// </summary>
    public partial class PackageSpacingView : UserControl
    {
        public PackageSpacingView()
        {
            InitializeComponent();
        }
    }
}
