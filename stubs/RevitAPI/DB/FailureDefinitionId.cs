// Stand-in for the Revit API (Autodesk.Revit.DB.FailureDefinitionId): a failure id with value equality (by Guid).
using System;

namespace Autodesk.Revit.DB
{
    public class FailureDefinitionId
    {
        public FailureDefinitionId(Guid guid) => Guid = guid;
        public Guid Guid { get; }
        public override bool Equals(object obj) => obj is FailureDefinitionId f && f.Guid == Guid;
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    }
}
