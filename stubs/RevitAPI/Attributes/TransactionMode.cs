// Stand-in for the Revit API (Autodesk.Revit.Attributes.TransactionMode).
namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Manual = 1 }
}
