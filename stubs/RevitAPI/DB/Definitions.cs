// Stand-in for the Revit API (Autodesk.Revit.DB.Definitions): the definitions of a shared-parameter group.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Definitions : IEnumerable<Definition>
    {
        internal readonly List<Definition> Items = new List<Definition>();
        public int Size => Items.Count;
        public bool IsEmpty => Items.Count == 0;
        public Definition get_Item(string name) => Items.FirstOrDefault(d => d.Name == name);
        public IEnumerator<Definition> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
