namespace Ac.Products;

/// <summary>A software component of a package.</summary>
public class Component
{
    public Component(Definition definition, string displayName, ParameterCollection parameters, string libraryFolder)
    {
        Definition = definition;
        DisplayName = displayName;
        Parameters = parameters;
        LibraryFolder = libraryFolder;
    }

    public Definition Definition { get; }
    public string DisplayName { get; }
    public ParameterCollection Parameters { get; }

    /// <summary>Folder of the component's content library, relative to the installed add-in folder.</summary>
    public string LibraryFolder { get; }
}
