/*
 * Identifies a packaging algorithm by a GUID string and nothing else.
 */
namespace EvdaNex.PanelPacker.Persistance
{
    public class PackagingAlgorithm
    {
        public string GUID { get; set; }
    }
}
