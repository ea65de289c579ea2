using EvdaNex.PanelPacker.Models.Interfaces;

namespace EvdaNex.PanelPacker.Services.BinPacking
{
    /// <summary>
    /// One panel to cut from a stock: Size is the length it takes in a row.
    /// </summary>
    public class Item
    {
        public Item(int priority, IPanelAssembly panel, double size)
        {
            Priority = priority;
            Panel = panel;
            Size = size;
        }

        /// <summary>
        /// Lower values are placed first when the solver keeps the priority order.
        /// </summary>
        public int Priority { get; }
        public IPanelAssembly Panel { get; }
        public double Size { get; }
    }
}
