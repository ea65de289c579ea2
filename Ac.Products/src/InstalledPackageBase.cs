namespace Ac.Products;

/// <summary>A package as installed on this machine.</summary>
public class InstalledPackageBase
{
    public InstalledPackageBase(string id, InstalledComponentCollection installedComponents)
    {
        Id = id;
        InstalledComponents = installedComponents;
    }

    public string Id { get; }
    public InstalledComponentCollection InstalledComponents { get; }
}
