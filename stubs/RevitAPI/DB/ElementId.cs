// Stand-in for the Revit API (Autodesk.Revit.DB.ElementId): an id with value equality.
using System;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>
    {
        public ElementId(long id) => Value = id;
        public ElementId(BuiltInCategory id) => Value = (long)id;

        public static ElementId InvalidElementId => new ElementId(-1L);
        public long Value { get; }

        public bool Equals(ElementId other) => other is object && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public override string ToString() => Value.ToString();
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }
}
