// Stand-in for the Revit API (Autodesk.Revit.DB.LabelUtils): display labels.
namespace Autodesk.Revit.DB
{
    public static class LabelUtils
    {
        /// <summary>The symbol text: "mm" or "kg".</summary>
        public static string GetLabelForSymbol(ForgeTypeId symbolTypeId)
        {
            var id = symbolTypeId.TypeId;
            var start = id.IndexOf(':') + 1;
            var end = id.LastIndexOf('-');
            return end > start ? id.Substring(start, end - start) : "";
        }
    }
}
