// Stand-in for the Revit API (Autodesk.Revit.DB.AssemblyInstance): an assembly of member elements, each with its own AssemblyType; Name is the type's name.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class AssemblyInstance : Element
    {
        private List<ElementId> _members;

        private AssemblyInstance() { }

        public ElementId NamingCategoryId { get; private set; }

        /// <summary>Needs an open transaction once in a document (renames the assembly type).</summary>
        public string AssemblyTypeName
        {
            get => Document?.GetElement(TypeId)?.Name ?? "";
            set => Document.GetElement(TypeId).Name = value;
        }

        public override string Name => AssemblyTypeName;

        public ICollection<ElementId> GetMemberIds() => _members.ToList();

        /// <summary>Needs an open transaction. Adds the assembly and a new AssemblyType ("Assembly N") to the document.</summary>
        public static AssemblyInstance Create(Document document, ICollection<ElementId> assemblyMemberIds, ElementId namingCategoryId)
        {
            document.AssertModifiable();
            return Make(document, assemblyMemberIds, namingCategoryId, false);
        }

        internal static AssemblyInstance Make(Document doc, ICollection<ElementId> ids, ElementId naming, bool setUp)
        {
            var members = ids.Select(doc.GetElement).ToList();
            if (members.Count == 0 || members.Any(m => m == null || m.AssemblyInstanceId != ElementId.InvalidElementId))
                throw new ArgumentException("The members must be elements of the document that are not in an assembly yet.");
            var names = new HashSet<string>(doc.Elements.OfType<AssemblyType>().Select(t => t.Name));
            var n = names.Count + 1;
            while (names.Contains("Assembly " + n)) n++;
            var type = new AssemblyType { Name = "Assembly " + n };
            var assembly = new AssemblyInstance { _members = members.Select(m => m.Id).ToList(), NamingCategoryId = naming };
            if (setUp) doc.Insert(type, null); else doc.AddCreated(type, null);
            assembly.TypeId = type.Id;
            if (setUp) doc.Insert(assembly, null); else doc.AddCreated(assembly, null);
            foreach (var m in members)
            {
                if (!setUp) doc.Change(() => m.AssemblyInstanceId = ElementId.InvalidElementId);
                m.AssemblyInstanceId = assembly.Id;
            }
            return assembly;
        }

        /// <summary>The box set for it, else the box around its members' boxes (null if none has one).</summary>
        public override BoundingBoxXYZ get_BoundingBox(View view)
        {
            var own = base.get_BoundingBox(view);
            if (own != null) return own;
            var boxes = _members.Select(id => Document.GetElement(id)?.get_BoundingBox(view)).Where(b => b != null).ToList();
            if (boxes.Count == 0) return null;
            return new BoundingBoxXYZ
            {
                Min = new XYZ(boxes.Min(b => b.Min.X), boxes.Min(b => b.Min.Y), boxes.Min(b => b.Min.Z)),
                Max = new XYZ(boxes.Max(b => b.Max.X), boxes.Max(b => b.Max.Y), boxes.Max(b => b.Max.Z)),
            };
        }

        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_Assemblies];
    }
}
