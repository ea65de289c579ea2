// Stand-in for the Revit API (Autodesk.Revit.Attributes.TransactionAttribute): how a command uses transactions.
using System;

namespace Autodesk.Revit.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TransactionAttribute : Attribute
    {
        public TransactionAttribute(TransactionMode mode) { }
    }
}
