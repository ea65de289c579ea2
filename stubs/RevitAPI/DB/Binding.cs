// Stand-in for the Revit API (Autodesk.Revit.DB.Binding): how a parameter definition is bound to a document.
namespace Autodesk.Revit.DB
{
    public abstract class Binding
    {
    }
}
