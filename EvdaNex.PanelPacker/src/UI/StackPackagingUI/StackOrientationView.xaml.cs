using System.Windows.Controls;


namespace EvdaNex.PanelPacker.UI.StackPackagingUI;

/// <summary>
/// Interaction logic for StackOrientationView.xaml
/// </summary>
public partial class StackOrientationView : UserControl
{
    public StackOrientationView()
    {
        // The public field comboBoxStacOrientation stays null until this call assigns it.
        InitializeComponent();
    }
}
