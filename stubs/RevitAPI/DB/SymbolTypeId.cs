// Stand-in for the Revit API (Autodesk.Revit.DB.SymbolTypeId): unit symbols shown after values.
namespace Autodesk.Revit.DB
{
    public static class SymbolTypeId
    {
        public static ForgeTypeId Mm { get; } = new ForgeTypeId("autodesk.unit.symbol:mm-1.0.1");
        public static ForgeTypeId Kg { get; } = new ForgeTypeId("autodesk.unit.symbol:kg-1.0.1");
    }
}
