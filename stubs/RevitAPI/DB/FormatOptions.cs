// Stand-in for the Revit API (Autodesk.Revit.DB.FormatOptions): the display unit, its symbol and accuracy for one spec.
namespace Autodesk.Revit.DB
{
    public class FormatOptions
    {
        private readonly ForgeTypeId _unit;
        public FormatOptions(ForgeTypeId unitTypeId) => _unit = unitTypeId;
        public double Accuracy { get; set; } = 0.01;
        public ForgeTypeId GetUnitTypeId() => _unit;

        /// <summary>The usual symbol of the unit (mm or kg).</summary>
        public ForgeTypeId GetSymbolTypeId() => _unit == UnitTypeId.Millimeters ? SymbolTypeId.Mm : SymbolTypeId.Kg;
    }
}
