// Stand-in for the Revit API (Autodesk.Revit.DB.ExternalDefinition): a parameter read from a shared-parameter file.
using System;

namespace Autodesk.Revit.DB
{
    public class ExternalDefinition : Definition
    {
        internal ExternalDefinition(string name, ForgeTypeId spec, Guid guid) : base(name, spec) => GUID = guid;

        public Guid GUID { get; }
    }
}
