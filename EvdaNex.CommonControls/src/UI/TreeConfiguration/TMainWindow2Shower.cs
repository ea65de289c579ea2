using System.Collections.Generic;
using EvdaNex.Repository.Configuration;

namespace EvdaNex.CommonControls.UI.TreeConfiguration
{
    /// <summary>
    /// Keeps one TreeConfigMainWindow per GUID: a shower made while the window of its GUID is open only brings
    /// that window to the front and reports WasAlreadyOpened. Closing the window with OK calls
    /// ConfigManager.SaveAndSetDefaultConfig.
    /// </summary>
    public class TMainWindow2Shower<TVM>
    {
        private static readonly Dictionary<string, TreeConfigMainWindow> OpenWindows = new Dictionary<string, TreeConfigMainWindow>();

        public TMainWindow2Shower(string singletonGuid)
        {
            if (OpenWindows.TryGetValue(singletonGuid, out var open) && open.IsVisible)
            {
                WasAlreadyOpened = true;
                Form = open;
                Form.Activate();
                return;
            }
            var form = new TreeConfigMainWindow();
            Form = form;
            OpenWindows[singletonGuid] = form;
            form.Closing += (s, e) =>
            {
                if (form.DialogResult == true)
                    ConfigManager?.SaveAndSetDefaultConfig();
            };
            form.Closed += (s, e) =>
            {
                if (OpenWindows.TryGetValue(singletonGuid, out var registered) && registered == form)
                    OpenWindows.Remove(singletonGuid);
            };
        }

        public bool WasAlreadyOpened { get; }

        public TreeConfigMainWindow Form { get; }

        public IConfigManagerVM<TVM> ConfigManager { get; set; }
    }
}
