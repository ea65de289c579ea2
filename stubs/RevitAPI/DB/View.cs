// Stand-in for the Revit API (Autodesk.Revit.DB.View): a view with its set of hidden elements and a "Phase" (VIEW_PHASE) parameter.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class View : Element
    {
        internal readonly HashSet<ElementId> HiddenIds = new HashSet<ElementId>();

        /// <summary>Stand-in set-up: a view to Document.Add; set its phase with AddParameter("Phase", null, phase.Id).</summary>
        public View() => AddParameter("Phase", null, ElementId.InvalidElementId, builtIn: BuiltInParameter.VIEW_PHASE);

        /// <summary>Needs an open transaction.</summary>
        public void HideElements(ICollection<ElementId> elementIdSet)
        {
            var added = new List<ElementId>();
            foreach (var id in elementIdSet) if (HiddenIds.Add(id)) added.Add(id);
            Document.Change(() => added.ForEach(id => HiddenIds.Remove(id)));
        }

        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_Views];
    }
}
