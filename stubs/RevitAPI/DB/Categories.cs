// Stand-in for the Revit API (Autodesk.Revit.DB.Categories): the categories of a document, one per BuiltInCategory.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Autodesk.Revit.DB
{
    public class Categories
    {
        private readonly Dictionary<BuiltInCategory, Category> _items = new Dictionary<BuiltInCategory, Category>();

        internal Categories() { }

        /// <summary>The category of that number; its Name is the enum name without "OST_", split into words.</summary>
        [IndexerName("ByBuiltInCategory")]
        public Category this[BuiltInCategory categoryId] => get_Item(categoryId);

        public Category get_Item(BuiltInCategory categoryId)
        {
            if (categoryId == BuiltInCategory.INVALID || !Enum.IsDefined(typeof(BuiltInCategory), categoryId)) return null;
            if (!_items.TryGetValue(categoryId, out var c))
                _items[categoryId] = c = new Category(categoryId, Regex.Replace(categoryId.ToString().Substring(4), "(?<=[a-z])(?=[A-Z])", " "));
            return c;
        }
    }
}
