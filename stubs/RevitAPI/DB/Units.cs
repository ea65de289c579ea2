// Stand-in for the Revit API (Autodesk.Revit.DB.Units): the display units of a document, per spec.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Units
    {
        private readonly Dictionary<ForgeTypeId, FormatOptions> _options = new Dictionary<ForgeTypeId, FormatOptions>();

        /// <summary>Metric: lengths in mm (accuracy 1), masses in kg (0.01).</summary>
        internal Units()
        {
            _options[SpecTypeId.Length] = new FormatOptions(UnitTypeId.Millimeters) { Accuracy = 1 };
            _options[SpecTypeId.Mass] = new FormatOptions(UnitTypeId.Kilograms);
        }

        /// <summary>For Length or Mass.</summary>
        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) => _options[specTypeId];
    }
}
