// Stand-in for the Revit API (Autodesk.Revit.DB.FailureMessageKey): returned by Document.PostFailure.
namespace Autodesk.Revit.DB
{
    public class FailureMessageKey
    {
        internal FailureMessageKey() { }
    }
}
