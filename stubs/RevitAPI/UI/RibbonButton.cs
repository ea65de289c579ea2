// Stand-in for the Revit API (Autodesk.Revit.UI.RibbonButton): a ribbon button showing its data's text.
namespace Autodesk.Revit.UI
{
    public abstract class RibbonButton : RibbonItem
    {
        internal RibbonButton(ButtonData data) : base(data) => ItemText = data.Text;
    }
}
