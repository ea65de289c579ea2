/*
 * Holds one export option whose property starts true on construction.
 */
namespace EvdaNex.PanelPacker.Persistance
{
    public class CommonExportSettings
    {
        public bool ExportAllInstancesVisibleInView { get; set; } = true;
    }
}
