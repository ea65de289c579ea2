/*
 * Copies the XML configuration files from the installed library's Configs folder into a working
 * folder, and creates that folder if it is missing. The library folder depends on the document's
 * display unit system. Files already in the destination are kept, and any exception ends the copy
 * silently.
 */
using Autodesk.Revit.DB;
using EvdaNex.Revit.Extentions.Utilities;
using EvdaNex.Utilities.FileUtils;
using System.IO;

namespace EvdaNex.PanelPacker.Persistance
{
    public class LibraryConfigurationFilesCopier
    {
        Document _doc = null;
        public LibraryConfigurationFilesCopier(Document doc)
        {
            _doc= doc;
        }

        public void LoadConfigsFromLibraryToWorkingFolder(string destination)
        {
            try
            {
                // The library path depends on the document given to the constructor, so a null
                // document throws here and the catch swallows the exception.
                var installedLibFldrLoc = LibraryUtilities.GetInstalledLibraryLocation(CurrentComponent.InstalledComponent?.LibraryLocation);
                var libLocPath = LibraryUtilities.GetLibraryLocation(_doc.DisplayUnitSystem, installedLibFldrLoc, false);
                var libraryPath = Path.Combine(libLocPath, "Configs");

                if (!Directory.Exists(destination))
                {
                    Directory.CreateDirectory(destination);
                }

                if (Directory.Exists(destination))
                {
                    var fileNames = FileListProvider.GetFilesFiltered(libraryPath, "*.xml", SearchOption.TopDirectoryOnly);
                    if (fileNames != null && fileNames.Length != 0)
                    {
                        foreach (var sourcePath in fileNames)
                        {
                            var targetPath = Path.Combine(destination, Path.GetFileName(sourcePath));
                            // Only missing files are copied, so the true overwrite flag never
                            // replaces an existing file, and edits in the working folder survive.
                            if (!File.Exists(targetPath))
                            {
                                File.Copy(sourcePath, targetPath, true);
                            }
                        }
                    }
                }

            }
            catch (System.Exception)
            {
            }
        }
    }
}
