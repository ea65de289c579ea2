using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace EvdaNex.Revit.Extentions.Utilities
{
    public static class FamilyLoaderUtilities
    {
        /// <summary>
        /// Loads the family file into the document, or returns the family of that name already there.
        /// Without <paramref name="inOpenTransaction"/> it runs in its own transaction named
        /// <paramref name="callerName"/>; with <paramref name="showErrors"/> a failure is shown in a
        /// message box captioned <paramref name="callerName"/>. Returns null on failure.
        /// </summary>
        public static Family LoadFamily(Document doc, string path, bool showErrors, out LoadFamilyResult result,
            string callerName, bool inOpenTransaction)
        {
            var name = Path.GetFileNameWithoutExtension(path);
            var family = new FilteredElementCollector(doc).OfClass(typeof(Family)).Cast<Family>()
                .FirstOrDefault(f => f.Name == name);
            result = LoadFamilyResult.AlreadyLoaded;
            if (family == null)
            {
                result = LoadFamilyResult.FileNotFound;
                if (File.Exists(path))
                {
                    var transaction = inOpenTransaction ? null : new Transaction(doc, callerName);
                    transaction?.Start();
                    result = doc.LoadFamily(path, out family) ? LoadFamilyResult.Loaded : LoadFamilyResult.Failed;
                    transaction?.Commit();
                }

                if (family == null && showErrors)
                {
                    MessageBox.Show($"{result}: {path}", callerName);
                }
            }

            return family;
        }
    }
}
