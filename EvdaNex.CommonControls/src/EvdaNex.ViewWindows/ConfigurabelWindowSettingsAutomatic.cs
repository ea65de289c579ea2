using System.Windows;
using EvdaNex.Common.UI;

namespace EvdaNex.ViewWindows
{
    public static class ConfigurabelWindowSettingsAutomatic
    {
        /// <summary>
        /// Keeps the window's size and place in <paramref name="fileName"/> (user's application-data folder):
        /// applies the stored ones now when <paramref name="loadBounds"/>, saves them on closing when <paramref name="saveBoundsOnClosing"/>.
        /// </summary>
        public static void BindWindowSettingsToFile(Window window, string fileName, bool loadBounds, bool saveBoundsOnClosing)
        {
            if (loadBounds)
                ConfigurableWindowSettings.Load(fileName)?.ApplySettings(window);
            if (saveBoundsOnClosing)
                window.Closing += (s, e) => ConfigurableWindowSettings.Save(window, fileName);
        }
    }
}
