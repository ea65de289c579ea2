using System.Windows;

namespace EvdaNex.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Asks for a configuration name (Save As, Rename); OK with a non-blank name closes with DialogResult true.
    /// </summary>
    public partial class ConfigNameWindow : Window
    {
        public ConfigNameWindow()
        {
            InitializeComponent();
            Loaded += (s, e) =>
            {
                NameTextBox.Focus();
                NameTextBox.SelectAll();
            };
        }

        public string ConfigName
        {
            get => NameTextBox.Text.Trim();
            set => NameTextBox.Text = value;
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            if (ConfigName.Length > 0)
                DialogResult = true;
        }
    }
}
