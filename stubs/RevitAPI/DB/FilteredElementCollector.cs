// Stand-in for the Revit API (Autodesk.Revit.DB.FilteredElementCollector): filters the elements of a stand-in Document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> _items;

        public FilteredElementCollector(Document document) => _items = document.Elements.ToList();

        /// <summary>Elements visible in a view: not types, families, views or phases (nothing is hidden here).</summary>
        public FilteredElementCollector(Document document, ElementId viewId) =>
            _items = document.Elements.Where(e => !(e is ElementType || e is Family || e is View || e is Phase)).ToList();

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            var categoryId = new ElementId(category);
            return Where(e => e.Category?.Id == categoryId);
        }

        public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);

        public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));

        public IList<Element> ToElements() => _items.ToList();

        public IEnumerator<Element> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private FilteredElementCollector Where(Func<Element, bool> predicate)
        {
            _items = _items.Where(predicate).ToList();
            return this;
        }
    }
}
