// Stand-in for the Revit API (Autodesk.Revit.UI.ButtonData): button text and images (System.Drawing.Bitmap here, not WPF ImageSource).
using System.Drawing;

namespace Autodesk.Revit.UI
{
    public abstract class ButtonData : RibbonItemData
    {
        protected ButtonData(string name, string text) : base(name) => Text = text;
        public string Text { get; set; }
        public Bitmap Image { get; set; }
        public Bitmap LargeImage { get; set; }
    }
}
