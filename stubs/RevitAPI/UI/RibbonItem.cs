// Stand-in for the Revit API (Autodesk.Revit.UI.RibbonItem): an item on the ribbon, with its contextual help.
namespace Autodesk.Revit.UI
{
    public abstract class RibbonItem
    {
        private ContextualHelp _help;

        internal RibbonItem(RibbonItemData data) => Name = data.Name;

        public string Name { get; }
        public string ItemText { get; set; }
        public void SetContextualHelp(ContextualHelp contextualHelp) => _help = contextualHelp;
        public ContextualHelp GetContextualHelp() => _help;
    }
}
