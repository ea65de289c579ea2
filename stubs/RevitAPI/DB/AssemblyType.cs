// Stand-in for the Revit API (Autodesk.Revit.DB.AssemblyType): the type each AssemblyInstance.Create makes.
namespace Autodesk.Revit.DB
{
    public class AssemblyType : ElementType
    {
        internal AssemblyType() { }

        internal override Category DefaultCategory(Document doc) => doc.Settings.Categories[BuiltInCategory.OST_Assemblies];
    }
}
