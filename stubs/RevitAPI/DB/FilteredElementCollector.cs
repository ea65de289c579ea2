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

        /// <summary>Elements visible in that view: not types, families, views or phases, and not hidden in it.</summary>
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            var view = (View)document.GetElement(viewId);
            _items = document.Elements.Where(e => !(e is ElementType || e is Family || e is View || e is Phase) && !e.IsHidden(view)).ToList();
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category) => OfCategoryId(new ElementId(category));

        public FilteredElementCollector OfCategoryId(ElementId categoryId) => Where(e => e.Category?.Id == categoryId);

        public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);

        public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));

        public FilteredElementCollector WhereElementIsElementType() => Where(e => e is ElementType);

        public IList<Element> ToElements() => _items.ToList();

        public ICollection<ElementId> ToElementIds() => _items.Select(e => e.Id).ToList();

        public Element FirstElement() => _items.FirstOrDefault();

        public ElementId FirstElementId() => _items.FirstOrDefault()?.Id ?? ElementId.InvalidElementId;

        public int GetElementCount() => _items.Count();

        public IEnumerator<Element> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private FilteredElementCollector Where(Func<Element, bool> predicate)
        {
            _items = _items.Where(predicate).ToList();
            return this;
        }
    }
}
