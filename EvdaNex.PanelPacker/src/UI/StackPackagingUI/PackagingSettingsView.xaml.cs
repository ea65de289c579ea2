using System.Windows.Controls;


namespace EvdaNex.PanelPacker.UI.StackPackagingUI;

/// <summary>
/// Interaction logic for PackagingSettingsView.xaml
/// </summary>
public partial class PackagingSettingsView : UserControl
{
    public PackagingSettingsView()
    {
        // The public field checkBoxJoinTrucks stays null until this call assigns it.
        InitializeComponent();
    }
}
