/*
 * Stored stack orientation, which is Horizontal unless it is set or loaded otherwise.
 */
using EvdaNex.PanelPacker.Dto;

namespace EvdaNex.PanelPacker.Persistance
{
    public class StackOrientationSettings
    {
        public StackOrientation Orientation { get; set; } = StackOrientation.Horizontal;

    }
}
