// Stand-in for the Revit API (Autodesk.Revit.DB.ExternalDefinition): a parameter read from a shared-parameter file.
using System;

namespace Autodesk.Revit.DB
{
    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(string name, ForgeTypeId spec, Guid guid, DefinitionGroup group, bool visible, string description)
            : base(name, spec)
        {
            GUID = guid;
            OwnerGroup = group;
            Visible = visible;
            Description = description;
        }

        public Guid GUID { get; }
        public DefinitionGroup OwnerGroup { get; }
        public bool Visible { get; }
        public string Description { get; }
    }
}
