// Stand-in for the Revit API (Autodesk.Revit.Attributes.RegenerationAttribute): how a command regenerates.
using System;

namespace Autodesk.Revit.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class RegenerationAttribute : Attribute
    {
        public RegenerationAttribute(RegenerationOption option) { }
    }
}
