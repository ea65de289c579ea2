/*
 * Maps a few fixed English group labels to localized strings, and supplies a comparer that sorts
 * field entries back into their default order by default index.
 */
using System.Collections.Generic;

namespace EvdaNex.Revit.Extentions.Common.Controls
{
    public class ListViewFieldsTranslation
    {
        /// <summary>
        /// Due Group valuse are English we have to translate it to another languages eg. German or Spanish.
        /// </summary>
        public static string TranslateGroupField(string value)
        {
            if (Ac.Mui.Localization.Language == "en")
                return value;
            else
            {
                // Only these three exact English labels are looked up; any other value, including
                // one that differs in case, is returned unchanged.
                if (value == "Identity Data")
                    return Ac.Mui.Localization.GetString("labelIdentityData", "Identity Data.");
                else if (value == "Other")
                    return Ac.Mui.Localization.GetString("labelOther", "Other.");
                else if (value == "Graphics")
                    return Ac.Mui.Localization.GetString("labelGraphics", "Graphics.");
                else
                    return value;
            }
        }
    }
    public class ListViewItemSorterForDefaultIndexes : IComparer<ListViewFieldsOrderListClass>
    {
        public int Compare(ListViewFieldsOrderListClass index1, ListViewFieldsOrderListClass index2)
        {
            // Sorts by default index in ascending order, so the current position plays no part.
            return index1.defaultIndex.CompareTo(index2.defaultIndex);
        }
    }
}
