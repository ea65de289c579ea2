// Stand-in for the Revit API (Autodesk.Revit.DB.PhaseArray): the phases of a document.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class PhaseArray : IEnumerable<Phase>
    {
        private readonly List<Phase> _items;
        internal PhaseArray(IEnumerable<Phase> items) => _items = new List<Phase>(items);
        public int Size => _items.Count;
        public bool IsEmpty => _items.Count == 0;
        public Phase get_Item(int index) => _items[index];
        public IEnumerator<Phase> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
