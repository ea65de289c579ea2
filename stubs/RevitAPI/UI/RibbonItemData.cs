// Stand-in for the Revit API (Autodesk.Revit.UI.RibbonItemData): the description of a ribbon item to create.
namespace Autodesk.Revit.UI
{
    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name) => Name = name;
        public string Name { get; }
    }
}
