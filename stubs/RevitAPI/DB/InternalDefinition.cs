// Stand-in for the Revit API (Autodesk.Revit.DB.InternalDefinition): definition of a parameter on an element.
namespace Autodesk.Revit.DB
{
    public class InternalDefinition : Definition
    {
        internal InternalDefinition(string name, ForgeTypeId spec, BuiltInParameter builtIn) : base(name, spec) => BuiltInParameter = builtIn;
        public BuiltInParameter BuiltInParameter { get; }
    }
}
