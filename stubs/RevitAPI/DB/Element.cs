// Stand-in for the Revit API (Autodesk.Revit.DB.Element): an element held in memory by a stand-in Document.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Element
    {
        private readonly List<Parameter> _parameters = new List<Parameter>();
        private string _name = "";
        private ElementId _createdPhaseId = ElementId.InvalidElementId;
        private BoundingBoxXYZ _box;
        internal ElementId TypeId = ElementId.InvalidElementId;

        public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
        public string UniqueId { get; internal set; }
        public Document Document { get; internal set; }
        public Category Category { get; internal set; }
        public ElementId AssemblyInstanceId { get; internal set; } = ElementId.InvalidElementId;

        /// <summary>Needs an open transaction once the element is in a document.</summary>
        public virtual string Name
        {
            get => _name;
            set { var old = _name; Document?.Change(() => _name = old); _name = value; }
        }

        /// <summary>Stand-in set-up: settable without a transaction.</summary>
        public Location Location { get; set; }

        public ElementId CreatedPhaseId
        {
            get => _createdPhaseId;
            set { var old = _createdPhaseId; Document?.Change(() => _createdPhaseId = old); _createdPhaseId = value; }
        }

        public ElementId GetTypeId() => TypeId;

        /// <summary>False: nothing hides elements here.</summary>
        public bool IsHidden(View view) => false;

        /// <summary>The box set by <see cref="SetBoundingBox"/> (the same for every view), or null.</summary>
        public virtual BoundingBoxXYZ get_BoundingBox(View view) => _box;

        /// <summary>Stand-in set-up: the box that get_BoundingBox returns.</summary>
        public void SetBoundingBox(XYZ min, XYZ max) => _box = new BoundingBoxXYZ { Min = min, Max = max };

        public ParameterSet Parameters => new ParameterSet(_parameters);

        public Parameter LookupParameter(string name) => _parameters.FirstOrDefault(p => p.Definition.Name == name);

        public IList<Parameter> GetParameters(string name) => _parameters.Where(p => p.Definition.Name == name).ToList();

        public IList<Parameter> GetOrderedParameters() => _parameters.ToList();

        public Parameter get_Parameter(Guid guid) => _parameters.FirstOrDefault(p => p.IsShared && p.GUID == guid);

        public Parameter get_Parameter(BuiltInParameter parameterId) =>
            _parameters.FirstOrDefault(p => (p.Definition as InternalDefinition)?.BuiltInParameter == parameterId);

        /// <summary>
        /// Stand-in set-up (no transaction): adds a parameter of the given spec (SpecTypeId; null only with an
        /// ElementId value) or, when one of that name exists, sets its value. value: double (internal units),
        /// int, string or ElementId; null leaves it without a value. A guid makes it shared.
        /// </summary>
        public Parameter AddParameter(string name, ForgeTypeId spec, object value = null, Guid? guid = null,
            BuiltInParameter builtIn = BuiltInParameter.INVALID)
        {
            var p = LookupParameter(name);
            if (p == null)
            {
                p = new Parameter(this, new InternalDefinition(name, spec, builtIn), guid,
                    value is ElementId ? StorageType.ElementId : (StorageType?)null);
                _parameters.Add(p);
            }
            if (value != null) p.Value = value;
            return p;
        }

        internal void AttachParameter(Parameter p) => _parameters.Add(p);

        internal void DetachParameter(Parameter p) => _parameters.Remove(p);

        /// <summary>The category an element of this class gets when none is given to Document.Add.</summary>
        internal virtual Category DefaultCategory(Document doc) => null;
    }
}
