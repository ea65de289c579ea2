// Stand-in for the Revit API (Autodesk.Revit.UI.Selection.Selection): picks answered from points and elements queued beforehand.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;

namespace Autodesk.Revit.UI.Selection
{
    public class Selection
    {
        private readonly Document _doc;
        private readonly Queue<XYZ> _points = new Queue<XYZ>();
        private readonly Queue<ElementId[]> _picks = new Queue<ElementId[]>();
        private List<ElementId> _selected = new List<ElementId>();

        internal Selection(Document doc) => _doc = doc;

        /// <summary>Stand-in set-up: the point the next PickPoint returns.</summary>
        public void QueuePoint(XYZ point) => _points.Enqueue(point);

        /// <summary>Stand-in set-up: the elements the next PickObjects (or PickObject: the first allowed) returns.</summary>
        public void QueueElements(params ElementId[] ids) => _picks.Enqueue(ids);

        public XYZ PickPoint(string statusPrompt) => PickPoint(ObjectSnapTypes.None, statusPrompt);

        /// <summary>The next queued point; OperationCanceledException (as on Esc) when none is left.</summary>
        public XYZ PickPoint(ObjectSnapTypes snapSettings, string statusPrompt) =>
            _points.Count > 0 ? _points.Dequeue() : throw new OperationCanceledException("The user aborted the pick operation.");

        public Reference PickObject(ObjectType objectType, string statusPrompt) => PickObject(objectType, null, statusPrompt);

        public Reference PickObject(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt) =>
            PickObjects(objectType, selectionFilter, statusPrompt).FirstOrDefault()
            ?? throw new OperationCanceledException("The user aborted the pick operation.");

        public IList<Reference> PickObjects(ObjectType objectType, string statusPrompt) => PickObjects(objectType, null, statusPrompt);

        /// <summary>The next queued batch, keeping the elements the filter allows; OperationCanceledException when none is left.</summary>
        public IList<Reference> PickObjects(ObjectType objectType, ISelectionFilter selectionFilter, string statusPrompt)
        {
            if (_picks.Count == 0) throw new OperationCanceledException("The user aborted the pick operation.");
            return _picks.Dequeue().Select(_doc.GetElement)
                .Where(e => e != null && (selectionFilter == null || selectionFilter.AllowElement(e)))
                .Select(e => new Reference(e)).ToList();
        }

        public ICollection<ElementId> GetElementIds() => _selected.ToList();

        public void SetElementIds(ICollection<ElementId> elementIds) => _selected = elementIds.ToList();
    }
}
