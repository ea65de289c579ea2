// Stand-in for the Revit API (Autodesk.Revit.DB.ElementType): the type of elements (GetTypeId of its instances).
namespace Autodesk.Revit.DB
{
    public class ElementType : Element
    {
        public virtual string FamilyName => "";
    }
}
