// Stand-in for the Revit API (Autodesk.Revit.DB.Document): an in-memory project holding elements, with transactions and undo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Exceptions;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        private static int _documents;
        private readonly int _number = ++_documents;
        private readonly Dictionary<ElementId, Element> _byId = new Dictionary<ElementId, Element>();
        private readonly Dictionary<string, Element> _byUniqueId = new Dictionary<string, Element>();
        private long _nextId = 100000;
        internal readonly List<Element> Elements = new List<Element>();
        internal readonly List<TransactionGroup> OpenGroups = new List<TransactionGroup>();
        internal Transaction OpenTransaction;
        internal List<Action> UndoLog;

        /// <summary>Stand-in set-up: a new empty project document, with its own Application.</summary>
        public Document(string title = "Project1")
        {
            Title = title;
            Application = new ApplicationServices.Application();
            Settings = new Settings();
            ParameterBindings = new BindingMap(this);
            Create = new Creation.Document(this);
        }

        public string Title { get; }
        public ApplicationServices.Application Application { get; }
        public Settings Settings { get; }
        public BindingMap ParameterBindings { get; }
        public Creation.Document Create { get; }
        public PhaseArray Phases => new PhaseArray(Elements.OfType<Phase>());

        /// <summary>Stand-in set-up: settable; "" (unsaved) by default.</summary>
        public string PathName { get; set; } = "";

        /// <summary>Stand-in set-up: settable; null by default.</summary>
        public View ActiveView { get; set; }

        /// <summary>Always METRIC here, as GetUnits is.</summary>
        public DisplayUnit DisplayUnitSystem => DisplayUnit.METRIC;

        public Element GetElement(ElementId id) => id != null && _byId.TryGetValue(id, out var e) ? e : null;

        public Element GetElement(string uniqueId) => uniqueId != null && _byUniqueId.TryGetValue(uniqueId, out var e) ? e : null;

        public Element GetElement(Reference reference) => GetElement(reference?.ElementId);

        public Units GetUnits() => new Units();

        public void Regenerate() => AssertModifiable();

        /// <summary>
        /// Needs an open transaction. When the file exists and no family of its name is loaded, adds a
        /// Generic Model family named after the file, with one (inactive) symbol of the same name.
        /// </summary>
        public bool LoadFamily(string filename, out Family family)
        {
            AssertModifiable();
            family = null;
            var name = Path.GetFileNameWithoutExtension(filename);
            if (!File.Exists(filename) || Elements.OfType<Family>().Any(f => f.Name == name)) return false;
            family = AddCreated(new Family { Name = name }, Settings.Categories[BuiltInCategory.OST_GenericModel]);
            AddCreated(new FamilySymbol(family) { Name = name }, null);
            return true;
        }

        /// <summary>
        /// Stand-in set-up (no transaction): puts a new element into the document and returns it. Without a
        /// category it gets its class's one (Wall: Walls, AssemblyInstance: Assemblies, FamilySymbol/FamilyInstance:
        /// the family's...). Parameters bound through ParameterBindings are added to it.
        /// </summary>
        public T Add<T>(T element, BuiltInCategory? category = null) where T : Element =>
            Insert(element, category.HasValue ? Settings.Categories[category.Value] : null);

        /// <summary>Stand-in set-up (no transaction): an assembly of these members, as AssemblyInstance.Create makes.</summary>
        public AssemblyInstance AddAssembly(ICollection<ElementId> memberIds) =>
            AssemblyInstance.Make(this, memberIds, new ElementId(BuiltInCategory.OST_Assemblies), true);

        internal T AddCreated<T>(T element, Category category) where T : Element
        {
            AssertModifiable();
            Insert(element, category);
            Change(() => Remove(element));
            return element;
        }

        internal T Insert<T>(T element, Category category) where T : Element
        {
            if (element.Document != null) throw new InvalidOperationException("The element is already in a document.");
            element.Id = new ElementId(_nextId++);
            element.UniqueId = $"{_number:x8}-5a5a-4b4b-8c8c-{element.Id.Value:x12}-{element.Id.Value:x8}";
            element.Category = category ?? element.DefaultCategory(this);
            element.Document = this;
            Elements.Add(element);
            _byId[element.Id] = element;
            _byUniqueId[element.UniqueId] = element;
            ParameterBindings.ApplyAll(element);
            return element;
        }

        private void Remove(Element element)
        {
            Elements.Remove(element);
            _byId.Remove(element.Id);
            _byUniqueId.Remove(element.UniqueId);
        }

        internal void AssertModifiable()
        {
            if (OpenTransaction == null)
                throw new ModificationOutsideTransactionException("Attempt to modify the model outside of transaction.");
        }

        /// <summary>Checks that a transaction is open and records how to undo a change.</summary>
        internal void Change(Action undo)
        {
            AssertModifiable();
            UndoLog.Add(undo);
        }
    }
}
