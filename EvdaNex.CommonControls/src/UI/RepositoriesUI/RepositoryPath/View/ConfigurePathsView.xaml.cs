using System.Windows;

namespace EvdaNex.CommonControls.UI.RepositoriesUI.RepositoryPath.View
{
    /// <summary>
    /// Edits one folder path; OK closes with DialogResult true.
    /// </summary>
    public partial class ConfigurePathsView : Window
    {
        public ConfigurePathsView()
        {
            InitializeComponent();
        }

        public string Folder
        {
            get => FolderTextBox.Text;
            set => FolderTextBox.Text = value;
        }

        private void Browse_Click(object sender, RoutedEventArgs e)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = Folder })
            {
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    Folder = dialog.SelectedPath;
            }
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
