using System.IO;
using Autodesk.Revit.DB;

namespace EvdaNex.Revit.Extentions.Utilities
{
    public static class LibraryUtilities
    {
        /// <summary>
        /// The installed library folder: the component's library location as given (null stays null).
        /// </summary>
        public static string GetInstalledLibraryLocation(this string libraryLocation)
        {
            return libraryLocation;
        }

        /// <summary>
        /// The Metric or Imperial subfolder of the installed library for the document's unit system.
        /// </summary>
        public static string GetLibraryLocation(DisplayUnit unitSystem, string installedLibraryLocation, bool flag = false)
        {
            return Path.Combine(installedLibraryLocation, unitSystem == DisplayUnit.METRIC ? "Metric" : "Imperial");
        }
    }
}
