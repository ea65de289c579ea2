using System;
using Autodesk.Revit.DB;
using EvdaNex.BimCore.Models.BimElement;
using EvdaNex.Common.Grouping;
using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.BimCore.Services.GroupingKeys
{
    /// <summary>
    /// A grouping key read from the element: the value, formatted, then optionally the TakeSplitMember-th
    /// (1-based) part when split by SplitValueCharacter ("" if there is no such part), then its first
    /// NumberOfLetters letters (0: all).
    /// </summary>
    public class ParamInfoKeyProvider<T> : IKeyProvider<T> where T : IBimElement
    {
        public ParamInfoKeyProvider(string name, string guid, IValueProvider<Element, object> keyValueProviderByElement)
        {
            Name = name;
            Guid = guid;
            KeyValueProviderByElement = keyValueProviderByElement;
        }

        public string Name { get; }

        public string Guid { get; }

        public IValueProvider<Element, object> KeyValueProviderByElement { get; }

        public IValueProvider<object, string> KeyValueFormatter { get; set; }

        public string SplitValueCharacter { get; set; }

        public int TakeSplitMember { get; set; } = 1;

        public int NumberOfLetters { get; set; }

        public object Provide(T item)
        {
            var value = KeyValueProviderByElement.Provide(item.E);
            var text = KeyValueFormatter != null ? KeyValueFormatter.Provide(value) : value?.ToString();
            if (text == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(SplitValueCharacter))
            {
                var parts = text.Split(new[] { SplitValueCharacter }, StringSplitOptions.None);
                text = TakeSplitMember >= 1 && TakeSplitMember <= parts.Length ? parts[TakeSplitMember - 1] : "";
            }
            return NumberOfLetters > 0 && text.Length > NumberOfLetters ? text.Substring(0, NumberOfLetters) : text;
        }
    }
}
