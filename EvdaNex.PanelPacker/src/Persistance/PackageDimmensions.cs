/*
 * Holds a package's length, width, height and maximum load; MaxLoad starts at 10000.
 */
namespace EvdaNex.PanelPacker.Persistance
{
    public class PackageDimmensions
    {
        public double Length { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double MaxLoad { get; set; } = 10000;
    }
}
