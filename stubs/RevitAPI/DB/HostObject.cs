// Stand-in for the Revit API (Autodesk.Revit.DB.HostObject): base of walls, floors and roofs, with a "Mark" parameter.
namespace Autodesk.Revit.DB
{
    public class HostObject : Element
    {
        /// <summary>Stand-in set-up: to Document.Add.</summary>
        public HostObject() => AddParameter("Mark", SpecTypeId.String.Text, builtIn: BuiltInParameter.ALL_MODEL_MARK);
    }
}
