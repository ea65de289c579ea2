using System;
using Autodesk.Revit.DB;

namespace EvdaNex.Revit.UnitUtilities
{
    /// <summary>
    /// Values in Revit's internal units shown in the document's display units.
    /// </summary>
    public static class MyUnit
    {
        /// <summary>
        /// A length in feet converted to the document's length unit and rounded to its accuracy.
        /// </summary>
        public static double CovertFromApiWithRoundingLengthOnly(double value, Document doc)
        {
            var options = doc.GetUnits().GetFormatOptions(SpecTypeId.Length);
            return Round(UnitUtils.ConvertFromInternalUnits(value, options.GetUnitTypeId()), options.Accuracy);
        }

        /// <summary>
        /// A mass in kilograms as text in the document's mass unit, rounded to its accuracy (or to
        /// <paramref name="digits"/> decimals), followed by the unit symbol when <paramref name="withUnitSymbol"/>.
        /// </summary>
        public static string ConvertMassFromApiToVisibleStringValue(double mass, Document doc, bool withUnitSymbol, int? digits)
        {
            var options = doc.GetUnits().GetFormatOptions(SpecTypeId.Mass);
            var value = UnitUtils.ConvertFromInternalUnits(mass, options.GetUnitTypeId());
            var text = (digits.HasValue ? Math.Round(value, digits.Value) : Round(value, options.Accuracy)).ToString();
            return withUnitSymbol ? $"{text} {LabelUtils.GetLabelForSymbol(options.GetSymbolTypeId())}" : text;
        }

        private static double Round(double value, double accuracy)
        {
            var decimals = Math.Max(0, (int)Math.Ceiling(-Math.Log10(accuracy) - 1e-9));
            return Math.Round(Math.Round(value / accuracy) * accuracy, decimals);
        }
    }
}
