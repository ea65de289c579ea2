// Stand-in for the Revit API (Autodesk.Revit.UI.UIControlledApplication): keeps the ribbon tabs and panels an add-in creates.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        private readonly Dictionary<string, List<RibbonPanel>> _panels = new Dictionary<string, List<RibbonPanel>>();
        private readonly List<string> _tabs = new List<string>();

        /// <summary>Stand-in set-up: as Revit gives it to IExternalApplication.OnStartup.</summary>
        public UIControlledApplication() { }

        /// <summary>Stand-in: the custom tabs created, in order (for a host to print).</summary>
        public IList<string> Tabs => _tabs.AsReadOnly();

        public void CreateRibbonTab(string tabName)
        {
            if (_panels.ContainsKey(tabName)) throw new ArgumentException("The tab name is already in use: " + tabName);
            _tabs.Add(tabName);
            _panels[tabName] = new List<RibbonPanel>();
        }

        public RibbonPanel CreateRibbonPanel(string tabName, string panelName)
        {
            if (!_panels.TryGetValue(tabName, out var panels)) throw new ArgumentException("No such tab: " + tabName);
            if (panels.Any(p => p.Name == panelName)) throw new ArgumentException("The panel name is already in use: " + panelName);
            var panel = new RibbonPanel(panelName);
            panels.Add(panel);
            return panel;
        }

        public List<RibbonPanel> GetRibbonPanels(string tabName) =>
            _panels.TryGetValue(tabName, out var panels) ? panels.ToList() : throw new ArgumentException("No such tab: " + tabName);
    }
}
