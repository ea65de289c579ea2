// Stand-in for the Revit API (Autodesk.Revit.DB.Parameter): a named, typed value on an element.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class Parameter
    {
        private readonly Guid? _guid;

        internal Parameter(Element element, Definition definition, Guid? guid, StorageType? storage = null)
        {
            Element = element;
            Definition = definition;
            _guid = guid;
            StorageType = storage ?? StorageOf(definition.GetDataType());
        }

        internal object Value;

        public Element Element { get; }
        public Definition Definition { get; }
        public StorageType StorageType { get; }
        public bool IsReadOnly => false;
        public bool IsShared => _guid.HasValue;
        public bool HasValue => Value != null;

        /// <summary>Throws InvalidOperationException for a parameter that is not shared, as Revit does.</summary>
        public Guid GUID => _guid ?? throw new InvalidOperationException("The parameter is not a shared parameter.");

        public double AsDouble() => Value is double d ? d : 0;
        public int AsInteger() => Value is int i ? i : 0;
        public string AsString() => Value as string;
        public ElementId AsElementId() => Value as ElementId ?? ElementId.InvalidElementId;

        /// <summary>The value as Revit shows it: lengths and masses in the document's display units and accuracy, without symbol.</summary>
        public string AsValueString()
        {
            switch (Value)
            {
                case double d:
                    var spec = Definition.GetDataType();
                    if (Element.Document == null || (spec != SpecTypeId.Length && spec != SpecTypeId.Mass))
                        return d.ToString(CultureInfo.InvariantCulture);
                    var options = Element.Document.GetUnits().GetFormatOptions(spec);
                    var shown = Math.Round(UnitUtils.ConvertFromInternalUnits(d, options.GetUnitTypeId()) / options.Accuracy) * options.Accuracy;
                    return Math.Round(shown, 6).ToString(CultureInfo.InvariantCulture);
                case int i:
                    return Definition.GetDataType() == SpecTypeId.Boolean.YesNo ? (i != 0 ? "Yes" : "No") : i.ToString();
                case ElementId id:
                    return Element.Document?.GetElement(id)?.Name;
                default:
                    return Value as string;
            }
        }

        public bool Set(double value) => SetValue(StorageType.Double, value);
        public bool Set(int value) => SetValue(StorageType.Integer, value);
        public bool Set(string value) => SetValue(StorageType.String, value);
        public bool Set(ElementId value) => SetValue(StorageType.ElementId, value);

        private bool SetValue(StorageType type, object value)
        {
            if (type != StorageType) return false;
            var old = Value;
            Element.Document?.Change(() => Value = old);
            Value = value;
            return true;
        }

        internal static StorageType StorageOf(ForgeTypeId spec)
        {
            if (spec == SpecTypeId.String.Text) return StorageType.String;
            if (spec == SpecTypeId.Int.Integer || spec == SpecTypeId.Boolean.YesNo) return StorageType.Integer;
            if (spec == SpecTypeId.Reference.Material) return StorageType.ElementId;
            return spec == null ? StorageType.None : StorageType.Double;
        }
    }
}
