using System.Windows;
using System.Windows.Input;
using EvdaNex.Utilities.WebUtils;

namespace EvdaNex.Common.UI
{
    public static class WindowHelpCommand
    {
        /// <summary>
        /// F1 in the window (the Help command) opens <paramref name="url"/> in the browser.
        /// </summary>
        public static void SetWindowHelpCommand(Window window, string url)
        {
            window.CommandBindings.Add(new CommandBinding(ApplicationCommands.Help, (s, e) => HttpLinkLauncher.OpenLink(url)));
        }
    }
}
