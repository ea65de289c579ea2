using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using EvdaNex.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using EvdaNex.ElementExtentions;
using EvdaNex.Utilities.WebUtils;

namespace EvdaNex.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Configuration editor: the tree of nodes on the left, the tabs of the chosen node on the right. Each tab shows
    /// the DataTemplate that the window's resources hold under the tab's TAG, with the tab's Data as DataContext.
    /// OK closes with DialogResult true.
    /// </summary>
    public partial class TreeConfigMainWindow : Window
    {
        private string _shownNodeKey;

        public TreeConfigMainWindow()
        {
            InitializeComponent();
            // The configuration manager bound to the combo box asks here for the names of Save As and Rename.
            cbConfigsA.DataContextChanged += (s, e) =>
                e.NewValue?.GetType().GetProperty("NewNameProvider")?.SetValue(e.NewValue, new Func<string, string>(AskConfigName));
        }

        /// <summary>The bound view model.</summary>
        public TreeWindowVM Nodes { get; private set; }

        public DocumentContainer DocHolder { get; set; }

        /// <summary>Opened by the Help button.</summary>
        public string HelpUrl { get; set; }

        /// <summary>
        /// Shows the nodes of <paramref name="vm"/>. The node shown before (same key) stays shown, else the first one.
        /// </summary>
        public void BindCurrentConfig(TreeWindowVM vm)
        {
            Nodes = vm;
            NodesTree.ItemsSource = vm.TreeNodes;
            ShowNode(vm.TreeNodes.FirstOrDefault(n => n.Key == _shownNodeKey) ?? vm.TreeNodes.FirstOrDefault());
        }

        private void ShowNode(TreeViewNodeProvider node)
        {
            var selectedTab = node?.Key == _shownNodeKey ? NodeTabs.SelectedIndex : 0;
            _shownNodeKey = node?.Key;
            NodeTabs.Items.Clear();
            if (node == null)
                return;
            foreach (var tab in node.TabsProvider)
                NodeTabs.Items.Add(new TabItem { Header = CreateHeader(tab), Content = CreateContent(tab) });
            NodeTabs.SelectedIndex = selectedTab >= 0 && selectedTab < NodeTabs.Items.Count ? selectedTab : 0;
        }

        private static object CreateHeader(ITreeViewTabProvider tab)
        {
            if (!tab.TabOutterImageVisible || string.IsNullOrEmpty(tab.TabOutterImage))
                return tab.DisplayName;
            var header = new StackPanel { Orientation = Orientation.Horizontal };
            header.Children.Add(new Image { Source = new BitmapImage(new System.Uri(tab.TabOutterImage)), Width = 16, Height = 16, Margin = new Thickness(0, 0, 4, 0) });
            header.Children.Add(new TextBlock { Text = tab.DisplayName });
            return header;
        }

        private object CreateContent(ITreeViewTabProvider tab)
        {
            var content = new ContentControl { Content = tab.Data, ContentTemplate = TryFindResource(tab.TAG) as DataTemplate };
            if (tab.GroupBoxDisplayName == null)
                return content;
            return new GroupBox { Header = tab.GroupBoxDisplayName, Content = content };
        }

        /// <summary>The name the user enters, starting from <paramref name="proposed"/>; null when cancelled.</summary>
        private string AskConfigName(string proposed)
        {
            var prompt = new ConfigNameWindow { Owner = this, ConfigName = proposed };
            return prompt.ShowDialog() == true ? prompt.ConfigName : null;
        }

        private void NodesTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (e.NewValue is TreeViewNodeProvider node && node.Key != _shownNodeKey)
                ShowNode(node);
        }

        private void Help_Click(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(HelpUrl))
                HttpLinkLauncher.OpenLink(HelpUrl);
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
