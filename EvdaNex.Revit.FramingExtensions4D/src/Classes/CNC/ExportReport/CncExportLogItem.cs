using Autodesk.Revit.DB;

namespace EvdaNex.Revit.FramingExtensions4D.Classes.CNC.ExportReport
{
    /// <summary>
    /// A problem found on an element, for the export report.
    /// </summary>
    public class CncExportLogItem
    {
        public CncExportLogItem(Element element, Element relatedElement)
        {
            Element = element;
        }

        public Element Element { get; }
        public string Message { get; set; }
    }
}
