// Stand-in for the Revit API (Autodesk.Revit.DB.DefinitionGroups): the groups of a shared-parameter file.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        internal readonly List<DefinitionGroup> Items = new List<DefinitionGroup>();
        public IEnumerator<DefinitionGroup> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
