// Stand-in for the Revit API (Autodesk.Revit.DB.UnitTypeId): display units.
namespace Autodesk.Revit.DB
{
    public static class UnitTypeId
    {
        public static ForgeTypeId General { get; } = new ForgeTypeId("autodesk.unit.unit:general-1.0.0");
        public static ForgeTypeId Millimeters { get; } = new ForgeTypeId("autodesk.unit.unit:millimeters-1.0.1");
        public static ForgeTypeId Meters { get; } = new ForgeTypeId("autodesk.unit.unit:meters-1.0.1");
        public static ForgeTypeId Feet { get; } = new ForgeTypeId("autodesk.unit.unit:feet-1.0.1");
        public static ForgeTypeId Inches { get; } = new ForgeTypeId("autodesk.unit.unit:inches-1.0.1");
        public static ForgeTypeId Kilograms { get; } = new ForgeTypeId("autodesk.unit.unit:kilograms-1.0.1");
        public static ForgeTypeId PoundsMass { get; } = new ForgeTypeId("autodesk.unit.unit:poundsMass-1.0.1");
    }
}
