// Stand-in for the Revit API (Autodesk.Revit.DB.DefinitionGroups): the groups of a shared-parameter file.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        internal readonly List<DefinitionGroup> Items = new List<DefinitionGroup>();
        public int Size => Items.Count;
        public bool IsEmpty => Items.Count == 0;
        public DefinitionGroup get_Item(string name) => Items.FirstOrDefault(g => g.Name == name);
        public IEnumerator<DefinitionGroup> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
