// Stand-in for the Revit API (Autodesk.Revit.DB.Units): the display units of a document, per spec.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Units
    {
        private readonly Dictionary<ForgeTypeId, FormatOptions> _options = new Dictionary<ForgeTypeId, FormatOptions>();

        /// <summary>Metric: lengths in mm (accuracy 1), masses in kg (0.01); imperial: feet (1/256) and pounds (0.01).</summary>
        public Units(UnitSystem unitSystem)
        {
            var metric = unitSystem == UnitSystem.Metric;
            _options[SpecTypeId.Length] = new FormatOptions(metric ? UnitTypeId.Millimeters : UnitTypeId.Feet) { Accuracy = metric ? 1 : 1.0 / 256 };
            _options[SpecTypeId.Mass] = new FormatOptions(metric ? UnitTypeId.Kilograms : UnitTypeId.PoundsMass);
        }

        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) =>
            _options.TryGetValue(specTypeId, out var o) ? o : new FormatOptions(UnitTypeId.General);

        public void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions options) => _options[specTypeId] = options;
    }
}
