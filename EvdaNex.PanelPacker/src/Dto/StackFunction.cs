/*
 * Classifies a function as Interior, Exterior or Mixed; both IPackage and IPanelAssembly expose
 * it.
 */
namespace EvdaNex.PanelPacker.Dto
{
    public enum StackFunction
    {
        Interior,
        Exterior,
        Mixed
    }
}
