// Stand-in for the Revit API (Autodesk.Revit.DB.BindingMap): Document.ParameterBindings; a bound parameter appears (empty) on the elements of its categories.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class BindingMap
    {
        private readonly Document _doc;
        private readonly List<KeyValuePair<Definition, ElementBinding>> _items = new List<KeyValuePair<Definition, ElementBinding>>();

        internal BindingMap(Document doc) => _doc = doc;

        public int Size => _items.Count;

        public bool Contains(Definition key) => _items.Any(i => i.Key.Name == key.Name);

        /// <summary>Needs an open transaction. False when the definition is already bound.</summary>
        public bool Insert(Definition key, Binding item, ForgeTypeId parameterGroup)
        {
            _doc.AssertModifiable();
            if (Contains(key) || !(item is ElementBinding binding)) return false;
            var entry = new KeyValuePair<Definition, ElementBinding>(key, binding);
            var added = new List<Parameter>();
            _items.Add(entry);
            foreach (var e in _doc.Elements.ToList()) Apply(e, entry, added);
            _doc.Change(() => { _items.Remove(entry); added.ForEach(p => p.Element.DetachParameter(p)); });
            return true;
        }

        /// <summary>Needs an open transaction. Replaces the binding of that definition (or inserts it).</summary>
        public bool ReInsert(Definition key, Binding item, ForgeTypeId parameterGroup)
        {
            _doc.AssertModifiable();
            var old = _items.FindIndex(i => i.Key.Name == key.Name);
            if (old >= 0)
            {
                var entry = _items[old];
                _items.RemoveAt(old);
                _doc.Change(() => _items.Insert(old, entry));
            }
            return Insert(key, item, parameterGroup);
        }

        internal void ApplyAll(Element e)
        {
            foreach (var entry in _items) Apply(e, entry, null);
        }

        private static void Apply(Element e, KeyValuePair<Definition, ElementBinding> entry, List<Parameter> added)
        {
            if (e.Category == null || !entry.Value.Categories.Contains(e.Category) || (e is ElementType) != (entry.Value is TypeBinding)) return;
            var guid = (entry.Key as ExternalDefinition)?.GUID;
            if (e.GetOrderedParameters().Any(p => guid.HasValue ? p.IsShared && p.GUID == guid : p.Definition.Name == entry.Key.Name)) return;
            var parameter = new Parameter(e, entry.Key, guid);
            e.AttachParameter(parameter);
            added?.Add(parameter);
        }
    }
}
