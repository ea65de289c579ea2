using System.Windows.Controls;

namespace EvdaNex.CommonControls.UI.ItemsSelection;

/// <summary>
/// Логика взаимодействия для ListViewItemSelectionView.xaml.cs
/// </summary>
public partial class ListViewItemSelectionView : UserControl
{
		public ListViewItemSelectionView()
		{
				// Builds the ListView and its double-click trigger from the XAML.
				InitializeComponent();
		}
}
