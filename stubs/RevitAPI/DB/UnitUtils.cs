// Stand-in for the Revit API (Autodesk.Revit.DB.UnitUtils): conversion between internal units (feet, kg) and display units.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public static class UnitUtils
    {
        private static readonly Dictionary<ForgeTypeId, double> PerInternal = new Dictionary<ForgeTypeId, double>
        {
            [UnitTypeId.General] = 1, [UnitTypeId.Feet] = 1, [UnitTypeId.Inches] = 12, [UnitTypeId.Millimeters] = 304.8,
            [UnitTypeId.Meters] = 0.3048, [UnitTypeId.Kilograms] = 1, [UnitTypeId.PoundsMass] = 1 / 0.45359237,
        };

        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * Factor(unitTypeId);
        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / Factor(unitTypeId);

        private static double Factor(ForgeTypeId unit) =>
            unit != null && PerInternal.TryGetValue(unit, out var f) ? f : throw new ArgumentException("Invalid unit: " + unit);
    }
}
