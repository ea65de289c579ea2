// Stand-in for the Revit API (Autodesk.Revit.Exceptions.OperationCanceledException): thrown when the user cancels a pick.
namespace Autodesk.Revit.Exceptions
{
    public class OperationCanceledException : System.OperationCanceledException
    {
        public OperationCanceledException(string message) : base(message) { }
    }
}
