/*
 * Checks that product and installed-component information can be loaded, returning true on
 * success. On any exception it shows a reinstall message and the exception details, then returns
 * false.
 */
using EvdaNex.LoggingUtility.ExceptionHandlingForms;
using System;
using System.Windows.Forms;

namespace EvdaNex.PanelPacker
{
    class CheckCurrentPackageAndSoftware
    {
        public static bool Check()
        {
            try
            {
                // Reading these fields makes the CurrentPackage and CurrentComponent static
                // constructors run, so any exception they throw surfaces inside this try block.
                _ = CurrentPackage.Package.Definition.Id;
                _ = CurrentPackage.InstalledPackage.Id;
                _ = CurrentComponent.Component.Definition.Id;
                _ = CurrentComponent.InstalledComponent.Id;
                return true;
            }
            catch (Exception ex)
            {
                _ = MessageBox.Show("Unable to load product information." + Environment.NewLine + "Please try to reinstall this product.");
                _ = ExceptionHandler.Show(ex);
                return false;
            }
        }
    }
}
