// Stand-in for the Revit API (Autodesk.Revit.DB.Part): a part (category Parts unless given), with a "Mark" parameter.
namespace Autodesk.Revit.DB
{
    public class Part : Element
    {
        /// <summary>Stand-in set-up: to Document.Add.</summary>
        public Part() => AddParameter("Mark", SpecTypeId.String.Text, builtIn: BuiltInParameter.ALL_MODEL_MARK);

        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_Parts];
    }
}
