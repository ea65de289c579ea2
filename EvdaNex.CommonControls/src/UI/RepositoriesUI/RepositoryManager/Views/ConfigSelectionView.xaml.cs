using System.Windows;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryManager.Views
{
    /// <summary>
    /// Lists the configurations; OK (or a double click) with one selected closes with DialogResult true.
    /// </summary>
    public partial class ConfigSelectionView : Window
    {
        public ConfigSelectionView()
        {
            InitializeComponent();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            if (ConfigsList.SelectedItem != null)
                DialogResult = true;
        }
    }
}
