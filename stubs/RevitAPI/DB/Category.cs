// Stand-in for the Revit API (Autodesk.Revit.DB.Category): a category whose Id value is its BuiltInCategory number.
namespace Autodesk.Revit.DB
{
    public class Category
    {
        internal Category(BuiltInCategory builtIn) => Id = new ElementId(builtIn);

        public ElementId Id { get; }
    }
}
