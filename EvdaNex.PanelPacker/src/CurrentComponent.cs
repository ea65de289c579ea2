/*
 * Resolves the component definition and its installed counterpart once per application domain. It
 * looks up CurrentComponentId.Id in the package data held by CurrentPackage. The static
 * constructor throws whenever a lookup yields null. The runtime reports that as a
 * TypeInitializationException, and every later use of the type fails the same way.
 */
using System;

namespace EvdaNex.PanelPacker
{
    class CurrentComponent
    {
        public static Ac.Products.Component Component;
        public static Ac.Products.InstalledComponent InstalledComponent;

        /// <summary>
        /// Runs before the first use of Component or InstalledComponent. Its first read of
        /// CurrentPackage also runs that class's static constructor if it has not run yet.
        /// </summary>
        static CurrentComponent()
        {
            // Product Information
            if (CurrentPackage.Package == null)
            {
                throw new Exception("Failed to load product information for software '" + CurrentComponentId.Id + "')");
            }

            Component = CurrentPackage.Package.Components.GetComponent(CurrentComponentId.Id);
            if (Component == null)
            {
                throw new Exception("Software '" + CurrentComponentId.Id + "' not found in product '" + CurrentPackage.Package.Definition.Id + "')");
            }

            // Installed Product Information
            if (CurrentPackage.InstalledPackage == null)
            {
                throw new Exception("Failed to load installed product information for software '" + CurrentComponentId.Id + "')");
            }

            InstalledComponent = CurrentPackage.InstalledPackage.InstalledComponents.GetInstalledComponent(CurrentComponentId.Id);
            if (InstalledComponent == null)
            {
                throw new Exception("Installed Software '" + CurrentComponentId.Id + "' not found in product '" + CurrentPackage.InstalledPackage.Id + "')");
            }
        }
    }
}
