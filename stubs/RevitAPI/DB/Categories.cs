// Stand-in for the Revit API (Autodesk.Revit.DB.Categories): the categories of a document, one per BuiltInCategory.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Categories
    {
        private readonly Dictionary<BuiltInCategory, Category> _items = new Dictionary<BuiltInCategory, Category>();

        internal Categories() { }

        /// <summary>The category of that number (null for one BuiltInCategory does not list).</summary>
        public Category this[BuiltInCategory categoryId]
        {
            get
            {
                if (!Enum.IsDefined(typeof(BuiltInCategory), categoryId)) return null;
                if (!_items.TryGetValue(categoryId, out var c)) _items[categoryId] = c = new Category(categoryId);
                return c;
            }
        }
    }
}
