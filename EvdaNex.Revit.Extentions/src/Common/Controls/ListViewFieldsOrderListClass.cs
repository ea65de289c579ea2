namespace EvdaNex.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsOrderListClass
    {
        public System.Windows.Forms.ListViewItem clone;
        /// <summary>
        /// Due ListView dos not contain index property this must be used before any reorder are happening.
        /// </summary>
        public int currentIndex;
        /// <summary>
        /// Position in the default order, which sorting by this field restores; currentIndex holds
        /// the entry's position before reordering.
        /// </summary>
        public int defaultIndex;
        public bool check;
        public ListViewFieldsOrderListClass(System.Windows.Forms.ListViewItem clone, int currentIndex, int defaultIndex, bool check)
        {
            this.clone = clone;
            this.currentIndex = currentIndex;
            this.defaultIndex = defaultIndex;
            this.check = check;
        }
    }
}
