// Stand-in for the Revit API (Autodesk.Revit.DB.Definition): name and data type (spec) of a parameter.
namespace Autodesk.Revit.DB
{
    public abstract class Definition
    {
        private readonly ForgeTypeId _spec;
        protected Definition(string name, ForgeTypeId spec) { Name = name; _spec = spec; }
        public string Name { get; }
        public ForgeTypeId GetDataType() => _spec;
    }
}
