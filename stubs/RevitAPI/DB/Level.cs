// Stand-in for the Revit API (Autodesk.Revit.DB.Level): a named elevation.
namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        /// <summary>In feet. Stand-in set-up: settable without a transaction.</summary>
        public double Elevation { get; set; }

        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_Levels];
    }
}
