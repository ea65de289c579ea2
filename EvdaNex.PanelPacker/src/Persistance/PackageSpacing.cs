/*
 * Holds package spacing: front, back, left and right margins, plus gaps between columns, rows and
 * stacks. All start at zero.
 */
namespace EvdaNex.PanelPacker.Persistance
{
    public class PackageSpacing
    {
        public double FrontSpacing { get; set; }
        public double BackSpacing { get; set; }
        public double LeftSidesSpacing { get; set; }
        public double RightSideSpacing { get; set; }
        public double ColumnSpacing { get; set; }
        public double RowSpacing { get; set; }
        public double StacksSpacing { get; set; }
    }
}
