using System.Windows.Controls;


namespace EvdaNex.PanelPacker.UI.StackPackagingUI;

/// <summary>
/// Interaction logic for PackagingExportToCsvView.xaml
/// </summary>
public partial class PackagingExportToCsvView : UserControl
{
    public PackagingExportToCsvView()
    {
        // The public field checkBoxJoinTrucks stays null until this call assigns it.
        InitializeComponent();
    }
}
