/*
 * Holds a Revit family symbol with its power and length in public mutable fields, and formats them
 * as semicolon-separated key=value text.
 */
using Autodesk.Revit.DB;

using EvdaNex.Revit.RepositoryRoutines;

namespace EvdaNex.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;
        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        public override string ToString()
        {
            // Doubles use the current culture's format, so the decimal separator may vary.
            return $@"symbolId={symbol.Id.ToString()};Power={Power.ToString()};Length={Length.ToString()}";
        }
    }
}
