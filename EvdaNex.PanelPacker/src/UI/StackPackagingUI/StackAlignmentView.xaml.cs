using System.Windows.Controls;

namespace EvdaNex.PanelPacker.UI.StackPackagingUI;

/// <summary>
/// Interaction logic for StackAlignmentView.xaml
/// </summary>
public partial class StackAlignmentView : UserControl
{
    public StackAlignmentView()
    {
        // The public field comboBoxStacAlignment stays null until this call assigns it.
        InitializeComponent();
    }
}
