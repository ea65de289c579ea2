// Stand-in for the Revit API (Autodesk.Revit.UI.PushButton): a created button naming the command class it runs.
namespace Autodesk.Revit.UI
{
    public class PushButton : RibbonButton
    {
        internal PushButton(PushButtonData data) : base(data)
        {
            AssemblyName = data.AssemblyName;
            ClassName = data.ClassName;
        }

        public string AssemblyName { get; set; }
        public string ClassName { get; set; }
    }
}
