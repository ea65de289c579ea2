namespace Ac.Products;

/// <summary>Identity of a package or a component.</summary>
public class Definition
{
    public Definition(string id) => Id = id;

    public string Id { get; }
}
