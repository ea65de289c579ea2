namespace Ac.Products;

/// <summary>A component as installed on this machine.</summary>
public class InstalledComponent
{
    public InstalledComponent(string id, string libraryLocation)
    {
        Id = id;
        LibraryLocation = libraryLocation;
    }

    public string Id { get; }

    /// <summary>Full path of the installed content library.</summary>
    public string LibraryLocation { get; }
}
