using System.Collections.Generic;

namespace EvdaNex.Revit.FramingExtensions4D.Classes.CNC.ExportReport
{
    /// <summary>
    /// The shared log of the current export, shown by <see cref="CncExportLogMainView"/>.
    /// </summary>
    public static class FrameCncExportLogger
    {
        public static List<CncExportLogItem> LogItems { get; private set; } = new List<CncExportLogItem>();

        /// <summary>
        /// Starts an empty log.
        /// </summary>
        public static void Init()
        {
            LogItems = new List<CncExportLogItem>();
        }

        public static void Log(CncExportLogItem item)
        {
            LogItems.Add(item);
        }
    }
}
