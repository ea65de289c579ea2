/*
 * Wall stack settings, kept separately for external and internal walls, plus a Mix flag.
 */
using EvdaNex.ElementExtentions;

namespace EvdaNex.PanelPacker.Persistance
{
    public class WallsStackSettings
    {
        public bool Mix { get; set; }
        public StackSettings ExternalWallsSetting { get; set; } = new StackSettings();
        public StackSettings InternalWallsSetting { get; set; } = new StackSettings();
    }
}
