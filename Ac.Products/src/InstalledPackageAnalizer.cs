using System.IO;
using System.Linq;

namespace Ac.Products;

public static class InstalledPackageAnalizer
{
    /// <summary>
    /// The package as installed in the folder of <paramref name="assemblyLocation"/> (the add-in dll):
    /// each component's library is that folder's subfolder named by the component's LibraryFolder.
    /// Null when the location is unknown (an assembly loaded from bytes).
    /// </summary>
    public static InstalledPackageBase GetInstalledPackage(Package package, string assemblyLocation)
    {
        if (string.IsNullOrEmpty(assemblyLocation)) return null;

        var folder = Path.GetDirectoryName(assemblyLocation);
        var components = package.Components.Items
            .Select(c => new InstalledComponent(c.Definition.Id, Path.Combine(folder, c.LibraryFolder)))
            .ToList();
        return new InstalledPackageBase(package.Definition.Id, new InstalledComponentCollection(components));
    }
}
