/*
 * Identifies a package type by GUID and name; PackageSize stays null until assigned.
 */
namespace EvdaNex.PanelPacker.Persistance
{
    public class PackageType
    {
        public string GUID { get; set; }
        public string Name { get; set; }
        public PackageDimmensions PackageSize { get; set; }
        public string StackNumberNaming { get; set; }
    }
}
