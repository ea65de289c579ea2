/*
 * WPF user control code-behind; the constructor only loads the XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace EvdaNex.PanelPacker.UI.ElementsExportSettingsUI
{
    public partial class ElementsExportSettingView : UserControl
    {
        public ElementsExportSettingView()
        {
            InitializeComponent();
        }
    }
}
