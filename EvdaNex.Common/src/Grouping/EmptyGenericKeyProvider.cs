using EvdaNex.Common.ValueProviders.Interfaces;

namespace EvdaNex.Common.Grouping;

/// <summary>
/// The key used when none is configured: the same value for every item, so all fall in one group.
/// </summary>
public class EmptyGenericKeyProvider<T> : IKeyProvider<T>
{
    public string Name => "";

    public string Guid => "";

    public IValueProvider<object, string> KeyValueFormatter => null;

    public object Provide(T item) => "";
}
