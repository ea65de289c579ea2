// Stand-in for the Revit API (Autodesk.Revit.DB.CategorySet): a set of categories (by id).
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CategorySet
    {
        private readonly List<Category> _items = new List<Category>();
        public bool Contains(Category category) => _items.Any(c => c.Id == category?.Id);
        public bool Insert(Category category)
        {
            if (category == null || Contains(category)) return false;
            _items.Add(category);
            return true;
        }
    }
}
