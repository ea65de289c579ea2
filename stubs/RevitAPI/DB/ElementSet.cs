// Stand-in for the Revit API (Autodesk.Revit.DB.ElementSet): a set of elements (the IExternalCommand argument).
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementSet : IEnumerable<Element>
    {
        private readonly List<Element> _items = new List<Element>();
        public int Size => _items.Count;
        public bool IsEmpty => _items.Count == 0;
        public bool Contains(Element element) => _items.Contains(element);
        public bool Insert(Element element)
        {
            if (Contains(element)) return false;
            _items.Add(element);
            return true;
        }
        public IEnumerator<Element> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
