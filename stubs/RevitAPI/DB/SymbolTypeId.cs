// Stand-in for the Revit API (Autodesk.Revit.DB.SymbolTypeId): unit symbols shown after values.
namespace Autodesk.Revit.DB
{
    public static class SymbolTypeId
    {
        public static ForgeTypeId Mm { get; } = new ForgeTypeId("autodesk.unit.symbol:mm-1.0.1");
        public static ForgeTypeId Meter { get; } = new ForgeTypeId("autodesk.unit.symbol:m-1.0.1");
        public static ForgeTypeId Ft { get; } = new ForgeTypeId("autodesk.unit.symbol:ft-1.0.1");
        public static ForgeTypeId Inch { get; } = new ForgeTypeId("autodesk.unit.symbol:in-1.0.1");
        public static ForgeTypeId Kg { get; } = new ForgeTypeId("autodesk.unit.symbol:kg-1.0.1");
        public static ForgeTypeId LbMass { get; } = new ForgeTypeId("autodesk.unit.symbol:lb-1.0.1");
    }
}
