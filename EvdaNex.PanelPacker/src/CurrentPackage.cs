/*
 * Loads the package definition once, then finds the matching installed package from the location
 * of the executing assembly. If either result is null, the static constructor throws. Any later
 * use of the class then fails with a TypeInitializationException.
 */
using Ac.Products;
using System;
using System.Reflection;

namespace EvdaNex.PanelPacker
{
    class CurrentPackage
    {
        public static Package Package;
        public static InstalledPackageBase InstalledPackage;

        static CurrentPackage()
        {
            // Product Information
            Package = Package.Load();
            if (Package == null)
            {
                throw new Exception("Failed to load product information for software '" + CurrentComponentId.Id + "')");
            }

            // Installed Product Information
            InstalledPackage = InstalledPackageAnalizer.GetInstalledPackage(Package, Assembly.GetExecutingAssembly().Location);
            if (InstalledPackage == null)
            {
                throw new Exception("Failed to load installed product information for software '" + CurrentComponentId.Id + "')");
            }
        }
    }
}
