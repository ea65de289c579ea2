// Stand-in for the Revit API (Autodesk.Revit.DB.PhaseArray): the phases of a document.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class PhaseArray : IEnumerable<Phase>
    {
        private readonly List<Phase> _items;
        internal PhaseArray(IEnumerable<Phase> items) => _items = new List<Phase>(items);
        public IEnumerator<Phase> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
