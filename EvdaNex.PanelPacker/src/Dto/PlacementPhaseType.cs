/*
 * Lists the two placement phase choices: Current and Defined.
 */
namespace EvdaNex.PanelPacker.Dto
{
    public enum PlacementPhaseType
    {
        Current,
        Defined
    }
}
