using System;
using System.Collections.Generic;
using System.Linq;
using EvdaNex.Utilities;

namespace EvdaNex.PanelPacker.Services.BinPacking
{
    /// <summary>
    /// One-dimensional cutting stock: fills bins (rows) of a stock length with item sizes plus
    /// SpacingBetweenItemsInRow between neighbouring items. With sortAllPanelsByPriority the items
    /// keep their order (by Priority, then as given) and a new row starts when the next one does not
    /// fit; otherwise first-fit decreasing.
    /// </summary>
    public class CuttingStockSolver
    {
        private readonly List<Stock> _stocks;
        private readonly List<Item> _items;
        private readonly double _demand;
        private readonly bool _autoStockLimit;
        private readonly bool _sortAllPanelsByPriority;

        public CuttingStockSolver(List<Stock> stocks, List<Item> items, double demand, bool autoStockLimit, bool sortAllPanelsByPriority)
        {
            _stocks = stocks;
            _items = items;
            _demand = demand;
            _autoStockLimit = autoStockLimit;
            _sortAllPanelsByPriority = sortAllPanelsByPriority;
        }

        public double SpacingBetweenItemsInRow { get; set; }

        /// <summary>
        /// Returns the bins cut from each stock in the order they were opened (empty without stocks or
        /// items). A new bin takes the first stock long enough for the item, else the longest, so an
        /// item longer than every stock gets a bin of its own. With autoStockLimit no more bins are
        /// opened than demand / longest stock, rounded up; items that find no room are left out.
        /// </summary>
        public Dictionary<Stock, List<Bin>> Solve()
        {
            var result = new Dictionary<Stock, List<Bin>>();
            if (_stocks == null || _stocks.Count == 0 || _items == null)
                return result;

            var longest = _stocks.OrderByDescending(s => s.Size).First();
            int limit = _autoStockLimit ? (int)Math.Ceiling(_demand / longest.Size) : int.MaxValue;
            var order = _sortAllPanelsByPriority
                ? _items.OrderBy(x => x.Priority).ToList()
                : _items.OrderByDescending(x => x.Size).ToList();
            var bins = new List<Bin>();
            foreach (var item in order)
            {
                var open = _sortAllPanelsByPriority ? bins.Skip(bins.Count - 1) : bins;
                var bin = open.FirstOrDefault(b => Fits(b, item));
                if (bin == null)
                {
                    if (bins.Count >= limit)
                        continue;
                    var stock = _stocks.FirstOrDefault(s => !DoubleUtilities.IsMoreAndNotEqual(item.Size, s.Size)) ?? longest;
                    bin = new Bin(stock.Size, stock.Size);
                    bins.Add(bin);
                    if (!result.TryGetValue(stock, out var stockBins))
                        result[stock] = stockBins = new List<Bin>();
                    stockBins.Add(bin);
                }
                AddItem(bin, item);
            }
            return result;
        }

        /// <summary>
        /// All bins of the solution ordered by the lowest item Priority they hold; ties keep the
        /// solution's order (per stock, as opened).
        /// </summary>
        public List<Bin> GetBinByPriority(Dictionary<Stock, List<Bin>> solution)
        {
            return solution.SelectMany(x => x.Value)
                .OrderBy(b => b.ItemsAssigned.Count == 0 ? int.MaxValue : b.ItemsAssigned.Min(i => i.Priority))
                .ToList();
        }

        private double SpacingBefore(Bin bin) => bin.ItemsAssigned.Count > 0 ? SpacingBetweenItemsInRow : 0d;

        private bool Fits(Bin bin, Item item) => !DoubleUtilities.IsMoreAndNotEqual(bin.Employ + SpacingBefore(bin) + item.Size, bin.Stock);

        private void AddItem(Bin bin, Item item)
        {
            bin.Employ += SpacingBefore(bin) + item.Size;
            bin.Reject = bin.Stock - bin.Employ;
            bin.ItemsAssigned.Add(item);
        }
    }
}
