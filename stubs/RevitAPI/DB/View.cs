// Stand-in for the Revit API (Autodesk.Revit.DB.View): a view with a "Phase" (VIEW_PHASE) parameter.
namespace Autodesk.Revit.DB
{
    public class View : Element
    {
        /// <summary>Stand-in set-up: a view to Document.Add; set its phase with AddParameter("Phase", null, phase.Id).</summary>
        public View() => AddParameter("Phase", null, ElementId.InvalidElementId, builtIn: BuiltInParameter.VIEW_PHASE);

        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_Views];
    }
}
