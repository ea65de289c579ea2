using System.ComponentModel;
using System.IO;
using System.Windows;
using EvdaNex.Repository.Data.Factory.Implemantations;
using EvdaNex.Utilities.AppDomainUtils;

namespace EvdaNex.Common.UI
{
    /// <summary>
    /// Size and place of a window, kept as XML in a file of the user's application-data folder.
    /// </summary>
    public class ConfigurableWindowSettings
    {
        /// <summary>The file named by the last Get; formPanelsPackerConfiguration_Closing saves there.</summary>
        private static string _fileName;

        public double Left { get; set; }
        public double Top { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool Maximized { get; set; }

        /// <summary>
        /// The settings stored in <paramref name="fileName"/>, or null when there are none yet (or the file is unreadable).
        /// The file name is remembered for formPanelsPackerConfiguration_Closing.
        /// </summary>
        public static ConfigurableWindowSettings Get(string fileName)
        {
            _fileName = fileName;
            return Load(fileName);
        }

        public void ApplySettings(Window window)
        {
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Left = Left;
            window.Top = Top;
            window.Width = Width;
            window.Height = Height;
            if (Maximized)
                window.WindowState = WindowState.Maximized;
        }

        /// <summary>Window.Closing handler: saves the closing window's size and place to the file of the last Get.</summary>
        public static void formPanelsPackerConfiguration_Closing(object sender, CancelEventArgs e)
        {
            if (sender is Window window && _fileName != null)
                Save(window, _fileName);
        }

        internal static ConfigurableWindowSettings Load(string fileName)
        {
            try
            {
                return new XmlFullReaderFactory<ConfigurableWindowSettings>().Read(PathOf(fileName));
            }
            catch
            {
                return null;
            }
        }

        internal static void Save(Window window, string fileName)
        {
            // RestoreBounds is the normal-state rectangle, also while the window is maximized.
            var bounds = window.RestoreBounds;
            var settings = new ConfigurableWindowSettings
            {
                Left = bounds.Left,
                Top = bounds.Top,
                Width = bounds.Width,
                Height = bounds.Height,
                Maximized = window.WindowState == WindowState.Maximized
            };
            new XmlFullReaderFactory<ConfigurableWindowSettings>().Write(PathOf(fileName), settings);
        }

        private static string PathOf(string fileName) => Path.Combine(ApplicationData.GetApplicationDataAndToolFolder(), fileName);
    }
}
