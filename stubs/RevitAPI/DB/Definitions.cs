// Stand-in for the Revit API (Autodesk.Revit.DB.Definitions): the definitions of a shared-parameter group.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Definitions : IEnumerable<Definition>
    {
        internal readonly List<Definition> Items = new List<Definition>();
        public IEnumerator<Definition> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
