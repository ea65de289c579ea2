// Stand-in for the Revit API (Autodesk.Revit.DB.UnitUtils): conversion from internal units (feet, kg) to display units.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public static class UnitUtils
    {
        private static readonly Dictionary<ForgeTypeId, double> PerInternal = new Dictionary<ForgeTypeId, double>
        {
            [UnitTypeId.Millimeters] = 304.8, [UnitTypeId.Kilograms] = 1,
        };

        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) =>
            unitTypeId != null && PerInternal.TryGetValue(unitTypeId, out var f) ? value * f : throw new ArgumentException("Invalid unit: " + unitTypeId);
    }
}
