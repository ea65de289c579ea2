// Stand-in for the Revit API (Autodesk.Revit.DB.BuiltInFailures): the built-in failure ids used here (stand-in Guids).
using System;

namespace Autodesk.Revit.DB
{
    public static class BuiltInFailures
    {
        public static class CutFailures
        {
            public static FailureDefinitionId CannotCutJoinedElement { get; } = new FailureDefinitionId(new Guid("5a5a0001-0000-4000-8000-000000000001"));
        }
    }
}
