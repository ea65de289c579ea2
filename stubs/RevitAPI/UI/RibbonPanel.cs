// Stand-in for the Revit API (Autodesk.Revit.UI.RibbonPanel): keeps the items added to it.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class RibbonPanel
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();

        internal RibbonPanel(string name) => Name = Title = name;

        public string Name { get; }
        public string Title { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;

        public RibbonItem AddItem(RibbonItemData itemData)
        {
            RibbonItem item;
            if (itemData is PushButtonData push) item = new PushButton(push);
            else if (itemData is PulldownButtonData pulldown) item = new PulldownButton(pulldown);
            else throw new ArgumentException("Unsupported item data.");
            _items.Add(item);
            return item;
        }

        public IList<RibbonItem> GetItems() => _items.AsReadOnly();
    }
}
