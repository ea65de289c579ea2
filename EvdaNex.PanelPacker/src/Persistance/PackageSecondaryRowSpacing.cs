/*
 * Holds a spacing value with its associated maximum load and maximum height.
 */
namespace EvdaNex.PanelPacker.Persistance
{
    public class PackageSecondaryRowSpacing
    {
        public double Spacing { get; set; }
        public double SpacingMaxLoad { get; set; }
        public double SpacingMaxHeight { get; set; }
    }
}
