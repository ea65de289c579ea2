// Stand-in for the Revit API (Autodesk.Revit.DB.Level): a named elevation.
namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        private double _elevation;

        /// <summary>In feet. Needs an open transaction once the level is in a document.</summary>
        public double Elevation
        {
            get => _elevation;
            set { var old = _elevation; Document?.Change(() => _elevation = old); _elevation = value; }
        }

        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_Levels];
    }
}
