// Stand-in for the Revit API (Autodesk.Revit.UI.RibbonPanel): keeps the items added to it.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public class RibbonPanel
    {
        private readonly List<RibbonItem> _items = new List<RibbonItem>();

        internal RibbonPanel(string name) => Name = name;

        public string Name { get; }

        /// <summary>Takes a PulldownButtonData (the only item added here).</summary>
        public RibbonItem AddItem(RibbonItemData itemData)
        {
            if (!(itemData is PulldownButtonData pulldown)) throw new ArgumentException("Unsupported item data.");
            var item = new PulldownButton(pulldown);
            _items.Add(item);
            return item;
        }

        public IList<RibbonItem> GetItems() => _items.AsReadOnly();
    }
}
