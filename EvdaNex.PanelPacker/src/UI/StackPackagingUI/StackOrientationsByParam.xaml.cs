using System.Windows.Controls;


namespace EvdaNex.PanelPacker.UI.StackPackagingUI;

/// <summary>
/// Interaction logic for StackOrientationsByParam.xaml
/// </summary>
public partial class StackOrientationsByParam : UserControl
{
    public StackOrientationsByParam()
    {
        // Loads the empty Grid; the markup declares no named fields to assign.
        InitializeComponent();
    }
}
