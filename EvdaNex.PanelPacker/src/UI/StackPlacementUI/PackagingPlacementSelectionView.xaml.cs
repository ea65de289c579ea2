/*
 * Code-behind for the placement selection control; its constructor only loads the XAML markup
 * through InitializeComponent.
 */
using System.Windows.Controls;

namespace EvdaNex.PanelPacker.UI.StackPlacementUI
{
    /// <summary>
    /// Interaction logic for PackagingPlacementSelectionView.xaml
    /// </summary>
    public partial class PackagingPlacementSelectionView : UserControl
    {
        public PackagingPlacementSelectionView()
        {
            InitializeComponent();
        }
    }
}
