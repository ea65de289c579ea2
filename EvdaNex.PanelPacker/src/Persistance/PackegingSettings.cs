/*
 * Packaging rule options, holding a single switch for joining packages.
 */
namespace EvdaNex.PanelPacker.Persistance
{
    public class PackegingSettings
    {
        public bool JoinPackagesIfPosible { get; set; }
    }
}
