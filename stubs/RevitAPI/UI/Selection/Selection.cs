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

        internal Selection(Document doc) => _doc = doc;

        /// <summary>Stand-in set-up: the point the next PickPoint returns.</summary>
        public void QueuePoint(XYZ point) => _points.Enqueue(point);

        /// <summary>Stand-in set-up: the elements the next PickObjects returns.</summary>
        public void QueueElements(params ElementId[] ids) => _picks.Enqueue(ids);

        /// <summary>The next queued point; OperationCanceledException (as on Esc) when none is left.</summary>
        public XYZ PickPoint(ObjectSnapTypes snapSettings, string statusPrompt) =>
            _points.Count > 0 ? _points.Dequeue() : throw new OperationCanceledException("The user aborted the pick operation.");

        /// <summary>The elements of the next queued batch that are in the document; OperationCanceledException when none is left.</summary>
        public IList<Reference> PickObjects(ObjectType objectType, string statusPrompt)
        {
            if (_picks.Count == 0) throw new OperationCanceledException("The user aborted the pick operation.");
            return _picks.Dequeue().Select(_doc.GetElement).Where(e => e != null).Select(e => new Reference(e)).ToList();
        }
    }
}
