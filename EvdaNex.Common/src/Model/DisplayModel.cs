namespace EvdaNex.Common.Model;

/// <summary>
/// A value with the id and name a list shows for it.
/// </summary>
public class DisplayModel<T>
{
    public string Id { get; set; }

    public string Name { get; set; }

    public T Value { get; set; }
}
