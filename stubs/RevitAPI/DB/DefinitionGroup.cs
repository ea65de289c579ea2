// Stand-in for the Revit API (Autodesk.Revit.DB.DefinitionGroup): a named group of shared-parameter definitions.
namespace Autodesk.Revit.DB
{
    public class DefinitionGroup
    {
        internal DefinitionGroup(string name) => Name = name;
        public string Name { get; }
        public Definitions Definitions { get; } = new Definitions();
    }
}
