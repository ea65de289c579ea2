using System;
using System.Globalization;
using Autodesk.Revit.DB;
using EvdaNex.Common.ValueProviders.Implementations;
using EvdaNex.Common.ValueProviders.Interfaces;
using EvdaNex.ElementExtentions;

namespace EvdaNex.BimCore.Services.GroupingKeys
{
    /// <summary>
    /// Supplies the formatter that turns a parameter value into key text: doubles rounded to 6 decimals
    /// (so equal sizes give equal keys), element ids as their number, the rest as text.
    /// </summary>
    public class KeyValueFormatterProvider : IProvider<IValueProvider<object, string>>
    {
        public IValueProvider<object, string> Provide() => new ValueProvider<object, string>(Format);

        private static string Format(object value)
        {
            switch (value)
            {
                case double d: return Math.Round(d, 6).ToString(CultureInfo.InvariantCulture);
                case ElementId id: return id.IntOrLong().ToString();
                default: return value?.ToString();
            }
        }
    }
}
