/*
 * Code-behind for the placement phase selection control; its constructor only loads the XAML
 * markup through InitializeComponent.
 */
using System.Windows.Controls;

namespace EvdaNex.PanelPacker.UI.StackPlacementUI
{
    /// <summary>
    /// Interaction logic for PackagingPlacementPhaseSelectionView.xaml
    /// </summary>
    public partial class PackagingPlacementPhaseSelectionView : UserControl
    {
        public PackagingPlacementPhaseSelectionView()
        {
            InitializeComponent();
        }
    }
}
