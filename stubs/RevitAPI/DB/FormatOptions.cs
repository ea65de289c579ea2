// Stand-in for the Revit API (Autodesk.Revit.DB.FormatOptions): the display unit, its symbol and accuracy for one spec.
namespace Autodesk.Revit.DB
{
    public class FormatOptions
    {
        private ForgeTypeId _unit;
        public FormatOptions(ForgeTypeId unitTypeId) => _unit = unitTypeId;
        public double Accuracy { get; set; } = 0.01;
        public ForgeTypeId GetUnitTypeId() => _unit;
        public void SetUnitTypeId(ForgeTypeId unitTypeId) => _unit = unitTypeId;

        /// <summary>The usual symbol of the unit (empty for General).</summary>
        public ForgeTypeId GetSymbolTypeId() =>
            _unit == UnitTypeId.Millimeters ? SymbolTypeId.Mm : _unit == UnitTypeId.Meters ? SymbolTypeId.Meter
            : _unit == UnitTypeId.Feet ? SymbolTypeId.Ft : _unit == UnitTypeId.Inches ? SymbolTypeId.Inch
            : _unit == UnitTypeId.Kilograms ? SymbolTypeId.Kg : _unit == UnitTypeId.PoundsMass ? SymbolTypeId.LbMass : new ForgeTypeId("");
    }
}
