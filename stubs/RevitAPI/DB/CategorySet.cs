// Stand-in for the Revit API (Autodesk.Revit.DB.CategorySet): a set of categories (by id).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CategorySet : IEnumerable<Category>
    {
        private readonly List<Category> _items = new List<Category>();
        public int Size => _items.Count;
        public bool IsEmpty => _items.Count == 0;
        public bool Contains(Category category) => _items.Any(c => c.Id == category?.Id);
        public bool Insert(Category category)
        {
            if (category == null || Contains(category)) return false;
            _items.Add(category);
            return true;
        }
        public IEnumerator<Category> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
