/*
 * Stored choice of placement phase: a phase type, plus a name and UId that identify one phase.
 */
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Dto;

namespace EvdaNex.PanelPacker.Persistance
{
    public class PlacementPhaseSettings
    {
        public PlacementPhaseType PhaseType { get; set; }
        public string Name { get; set; }
        public string UId { get; set; } 

    }
}
