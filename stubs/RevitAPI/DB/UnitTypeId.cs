// Stand-in for the Revit API (Autodesk.Revit.DB.UnitTypeId): display units.
namespace Autodesk.Revit.DB
{
    public static class UnitTypeId
    {
        public static ForgeTypeId Millimeters { get; } = new ForgeTypeId("autodesk.unit.unit:millimeters-1.0.1");
        public static ForgeTypeId Kilograms { get; } = new ForgeTypeId("autodesk.unit.unit:kilograms-1.0.1");
    }
}
