/*
 * Holds the fixed identifier string used to look up this component.
 */
namespace EvdaNex.PanelPacker
{
    class CurrentComponentId
    {
        public static string Id = "FB5BFB96-3B7E-49B6-B0DE-6F8189A044FD";
    }
}
