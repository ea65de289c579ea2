using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.Common.Grouping;

/// <summary>
/// One grouping key: Provide gives the key value of an item.
/// </summary>
public interface IKeyProvider<T> : IValueProvider<T, object>
{
    string Name { get; }

    /// <summary>
    /// Stays the same from run to run; configurations store it.
    /// </summary>
    string Guid { get; }

    /// <summary>
    /// Turns the raw value into key text; null keeps the raw value.
    /// </summary>
    IValueProvider<object, string> KeyValueFormatter { get; }
}
