// Stand-in for the Revit API (Autodesk.Revit.UI.PulldownButton): a created drop-down keeping its buttons and separators in order.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public class PulldownButton : RibbonButton
    {
        private readonly List<PushButton> _items = new List<PushButton>();

        internal PulldownButton(PulldownButtonData data) : base(data) { }

        public PushButton AddPushButton(PushButtonData buttonData)
        {
            var button = new PushButton(buttonData);
            _items.Add(button);
            return button;
        }

        public void AddSeparator() => _items.Add(null);

        public IList<PushButton> GetItems() => _items.Where(b => b != null).ToList();

        /// <summary>Stand-in: the buttons in order, with null where a separator was added (for a host to print).</summary>
        public IList<PushButton> ItemsAndSeparators => _items.AsReadOnly();
    }
}
