using System.Windows;
using WinFormsResult = System.Windows.Forms.DialogResult;

namespace EvdaNex.Revit.FramingExtensions4D.Classes.CNC.ExportReport
{
    /// <summary>
    /// Report of the logged problems (<see cref="FrameCncExportLogger.LogItems"/>) with their counts.
    /// OK: go on without the problem elements; Ignore: go on with them; Cancel or closing: stop.
    /// </summary>
    public partial class CncExportLogMainView : Window
    {
        /// <summary>
        /// The button that closed the last report (Cancel until one is pressed); kept after closing.
        /// </summary>
        public static WinFormsResult DResult { get; private set; } = WinFormsResult.Cancel;

        public CncExportLogMainView(int total, int ok, int problematic, string text, Visibility itemsVisibility)
        {
            InitializeComponent();
            DResult = WinFormsResult.Cancel;
            textCounts.Text = $"Total: {total}   OK: {ok}   With problems: {problematic}";
            textMessage.Text = text;
            textMessage.Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
            gridItems.ItemsSource = FrameCncExportLogger.LogItems;
            gridItems.Visibility = itemsVisibility;
        }

        private void Close(WinFormsResult result, bool accepted)
        {
            DResult = result;
            DialogResult = accepted;
        }

        private void ButtonOk_Click(object sender, RoutedEventArgs e) => Close(WinFormsResult.OK, true);

        private void ButtonIgnore_Click(object sender, RoutedEventArgs e) => Close(WinFormsResult.Ignore, true);

        private void ButtonCancel_Click(object sender, RoutedEventArgs e) => Close(WinFormsResult.Cancel, false);
    }
}
