using System.Collections.Generic;
using System.Linq;
using EvdaNex.PanelPacker.Dto;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.PanelPacker.Persistance;
using EvdaNex.PanelPacker.Services.BinPacking;

namespace EvdaNex.PanelPacker.Models.Implementations
{
    /// <summary>
    /// A stack that accepts bins while its remaining width (WReject) and remaining load
    /// (MaxLoadReject) stay above zero; both are decremented per bin and the Employed values grow
    /// by the same amounts.
    /// </summary>
    public class PanelBinPackageWithMaxLoad:IPackage<Bin>
    {
        #region Properties

        public double Width { get; set; }
        public double RowSpacing { get; set; }
        public double StacksSpacing { get; set; }
        public double SecondaryRowSpacing { get; set; }
       
        
        /// <summary>
        /// The Reject counterparts hold the load and height still allowed before a secondary
        /// spacing is forced; they are reset to these limits each time one is applied.
        /// </summary>
        public double SecondaryRowSpacingMaxLoad{ get; set; }           
        public double SecondaryRowSpacingMaxLoadReject{ get; set; }
        public double SecondaryRowSpacingMaxHeight{ get; set; }
        public double SecondaryRowSpacingMaxHeightReject{ get; set; }

        public double WReject { get; set; }
        public double WEmployed { get; set; }
      
       
        public double MaxLoad { get; set; }
        public double MaxLoadReject { get; set; }
        public double MaxLoadEmployed { get; set; }

        public string GUID { get; set; } = System.Guid.NewGuid().ToString();
        public StackFunction Function { get; set; } = StackFunction.Exterior;

        #endregion

        #region Propertires - implements IPackage<Bin>

        public List<Bin> Items { get; set; } = new List<Bin>();

        #endregion
        
        #region Constructors

        /// <summary>
        /// Create a package with the row spacing, stack spacing and secondary spacing of a configuration
        /// </summary>
        /// <param name="config">The packaging configuration holding the spacing settings</param>
        public PanelBinPackageWithMaxLoad(PackagingConfig config)
        {
            // Both reject counters start equal to their limits, so the constructor must copy the
            // limits before calling SetSecondarySpacingRejectValues.
            SecondaryRowSpacing = config.SecondarySpacing.Spacing;
            SecondaryRowSpacingMaxLoad = config.SecondarySpacing.SpacingMaxLoad;
            SecondaryRowSpacingMaxHeight = config.SecondarySpacing.SpacingMaxHeight;

            RowSpacing = config.Spacing.RowSpacing;
            StacksSpacing = config.Spacing.StacksSpacing;

            SetSecondarySpacingRejectValues();
        }

        private void SetSecondarySpacingRejectValues()
        {
            SecondaryRowSpacingMaxLoadReject = SecondaryRowSpacingMaxLoad;
            SecondaryRowSpacingMaxHeightReject = SecondaryRowSpacingMaxHeight;
        }

        #endregion

        
       
        #region Implements IPackage<Bin>

        /// <summary>
        /// Get the Row Spacing for an item in a package based on the properties of the package and the item index inside the package.
        /// </summary>
        /// <param name="packages"> The list of packages.</param>
        /// <param name="currentPackageId">Index of the item in the package.</param>
        /// <returns></returns>
        public double GetHeightSecondarySpacing(List<Bin> packages, int currentPackageId)
        {
            // Throws if the index is out of range, and Max throws if the bin has no assigned
            // items.
            var binItem = packages[currentPackageId];
            var currentItemH = binItem.ItemsAssigned.Max(panel => panel.Panel.W) + RowSpacing;
            double currentBinMass = binItem.ItemsAssigned.Sum(panel => panel.Panel.Mass);

            //check if on this bin try secondary spacing, when rejected on this bin try the next bin or reset the values
            if (AddSecondarySpacing(currentBinMass, currentItemH) > 0)
                return SecondaryRowSpacing;
            else if (currentPackageId + 1 < packages.Count)
            {
                var nextBinItem = packages[currentPackageId + 1];
                currentItemH = nextBinItem.ItemsAssigned.Max(panel => panel.Panel.W) + RowSpacing;
                currentBinMass = nextBinItem.ItemsAssigned.Sum(panel => panel.Panel.Mass);

                if (AddSecondarySpacing(currentBinMass, currentItemH) > 0)
                    return SecondaryRowSpacing;
            }

            //if not accepted on both bins reset values 
            SecondaryRowSpacingMaxLoadReject += currentBinMass;
            SecondaryRowSpacingMaxHeightReject += currentItemH;
            return RowSpacing;
        }

        /// <summary>
        /// Add an item to the package if it fits.
        /// </summary>
        /// <param name="item">The item to be added.</param>
        /// <returns></returns>
        public bool AddItem(Bin item)
        {
            // Any exception, such as Max on a bin with no items, is swallowed and reported as not
            // added.
            try
            {
                // A bin's row height is its widest panel plus RowSpacing; for example, widths 0.2
                // and 0.3 with spacing 0.05 give 0.35.
                var h = item.ItemsAssigned.Max(panel => panel.Panel.W) + RowSpacing;
                var binMass = item.ItemsAssigned.Sum(panel => panel.Panel.Mass);
                var loadReject = SecondaryRowSpacingMaxLoadReject;
                var heightReject = SecondaryRowSpacingMaxHeightReject;
                if (AddSecondarySpacing(binMass, h) > 0) 
                {
                    // When a secondary spacing is due it replaces the normal row spacing, so 0.35
                    // becomes 0.3 plus SecondaryRowSpacing.
                    h -= RowSpacing;
                    h += SecondaryRowSpacing;
                }

                // The comparisons are strict, so a bin that would bring width or load to exactly
                // zero is refused; a refused bin leaves the secondary counters as they were.
                if (WReject - h > 0 && MaxLoadReject-binMass > 0)
                {
                    Items.Add(item);
                    this.WReject -= h;
                    this.WEmployed += h;

                    
                    this.MaxLoadReject -= binMass;
                    this.MaxLoadEmployed += binMass;

                    return true;
                }
                SecondaryRowSpacingMaxLoadReject = loadReject;
                SecondaryRowSpacingMaxHeightReject = heightReject;
            }
            catch { }
            return false;
        }

       

        /// <summary>
        /// Returns SecondaryRowSpacing when the accumulated mass or height reaches its limit,
        /// otherwise 0, and deducts from the counters on each call. A limit of 0 or less turns that
        /// check off. Example: a load limit of 100 and bins of 40 leave 60, then 20, and the third
        /// bin triggers the spacing and a reset.
        /// </summary>
        private double AddSecondarySpacing(double binMass, double itemH)
        {
            // Exact comparison with zero means any nonzero spacing, even a negative one, enables
            // the checks.
            if (SecondaryRowSpacing == 0)
                return 0;

            if (SecondaryRowSpacingMaxLoad > 0)
            {
                if (SecondaryRowSpacingMaxLoadReject - binMass > 0)
                    SecondaryRowSpacingMaxLoadReject -= binMass;
                else
                {
                    SetSecondarySpacingRejectValues();
                    return SecondaryRowSpacing;
                }
            }

            if (SecondaryRowSpacingMaxHeight > 0)
            {
                if (SecondaryRowSpacingMaxHeightReject - itemH > 0)
                    SecondaryRowSpacingMaxHeightReject -= itemH;
                else
                {
                    SetSecondarySpacingRejectValues();
                    return SecondaryRowSpacing;
                }
            }

            return 0;
        }

        #endregion
    }
}
