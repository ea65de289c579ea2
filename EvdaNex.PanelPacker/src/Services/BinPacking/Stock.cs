namespace EvdaNex.PanelPacker.Services.BinPacking
{
    /// <summary>
    /// A length that rows are filled from, e.g. the usable length of a stack.
    /// </summary>
    public class Stock
    {
        public Stock(double size)
        {
            Size = size;
        }

        public double Size { get; }
    }
}
