// Stand-in for the Revit API (Autodesk.Revit.UI.RibbonButton): a ribbon button with images (System.Drawing.Bitmap here).
using System.Drawing;

namespace Autodesk.Revit.UI
{
    public abstract class RibbonButton : RibbonItem
    {
        internal RibbonButton(ButtonData data) : base(data)
        {
            ItemText = data.Text;
            Image = data.Image;
            LargeImage = data.LargeImage;
        }

        public Bitmap Image { get; set; }
        public Bitmap LargeImage { get; set; }
    }
}
