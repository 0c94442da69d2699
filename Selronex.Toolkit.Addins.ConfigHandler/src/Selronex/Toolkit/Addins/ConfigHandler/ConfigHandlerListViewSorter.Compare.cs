/*
 * Orders ListView rows by the text of one column. The text is compared without regard to case, as
 * numbers or as dates, and the result is turned round for a descending order. A new sorter starts
 * on column 0 in text mode with no order, so Compare returns 0 until Order is set.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// The comparison of two list view rows on the sort column.
    /// </summary>
    public partial class ConfigHandlerListViewSorter
    {
        public ConfigHandlerListViewSorter()
        {
            SortColumn = 0;
            Order = SortOrder.None;
            Mode = SortType.Text;
            comparer = new CaseInsensitiveComparer(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Compares the text of the sort column of two ListViewItems as the mode says, turned round
        /// for a descending order; 0 when there is no order.
        /// </summary>
        public int Compare(object x, object y)
        {
            string left = CellText(x as ListViewItem);
            string right = CellText(y as ListViewItem);
            int result;
            switch (Mode)
            {
                case SortType.Numerical:
                    // Text that does not parse as a number counts as double.MinValue, so such rows
                    // come before all numbers when ascending; e.g. "abc" against "5" gives a
                    // negative result.
                    result = ToNumber(left).CompareTo(ToNumber(right));
                    break;
                case SortType.Date:
                    result = ToDate(left).CompareTo(ToDate(right));
                    break;
                default:
                    result = comparer.Compare(left, right);
                    break;
            }
            if (Order == SortOrder.Ascending)
            {
                return result;
            }
            if (Order == SortOrder.Descending)
            {
                return -result;
            }
            return 0;
        }

        private string CellText(ListViewItem item)
        {
            // A null item, or a row with fewer cells than SortColumn + 1, compares as empty text.
            if (item == null || SortColumn >= item.SubItems.Count)
            {
                return string.Empty;
            }
            return item.SubItems[SortColumn].Text;
        }

        private static double ToNumber(string text)
        {
            double value;
            return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value) ? value : double.MinValue;
        }

        private static DateTime ToDate(string text)
        {
            DateTime value;
            // Text that does not parse as a date becomes DateTime.MinValue and so sorts earliest.
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value) ? value : DateTime.MinValue;
        }
    }
}
