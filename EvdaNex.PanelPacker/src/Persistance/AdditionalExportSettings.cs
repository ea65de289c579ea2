/*
 * Holds a single export flag, ExportToCsv, which is false until set.
 */
namespace EvdaNex.PanelPacker.Persistance
{
    public class AdditionalExportSettings
    {
        public bool ExportToCsv
        {
            get;
            set;
        }

    }
}
