// Stand-in for the Revit API (Autodesk.Revit.Exceptions.ModificationOutsideTransactionException): a change without an open transaction.
namespace Autodesk.Revit.Exceptions
{
    public class ModificationOutsideTransactionException : System.InvalidOperationException
    {
        public ModificationOutsideTransactionException(string message) : base(message) { }
    }
}
