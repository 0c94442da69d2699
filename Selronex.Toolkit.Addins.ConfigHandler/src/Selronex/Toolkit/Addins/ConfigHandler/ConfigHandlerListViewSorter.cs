using System.Collections;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// This class is used to sort a given column in ascending or descending order
    /// </summary>
    public partial class ConfigHandlerListViewSorter : IComparer
    {
        #region Enums

        /// <summary>
        /// Chooses whether the column is compared as text, as a number or as a date.
        /// </summary>
        public enum SortType
        {
            Text = 0,

            Numerical = 1,

            Date = 2
        }

        #endregion


        #region [ ===== Member Variables ===== ]


        // Column used to sort on
        private int sortColumn;

        /// <summary>
        /// Sort direction. The comparer is case-insensitive for text.
        /// </summary>
        private SortOrder order;

        // To compare strings
        private CaseInsensitiveComparer comparer;

        // How to sort the columns
        private SortType mode;

        #endregion


        /// <summary>
        /// The index of the column that will be sorted
        /// </summary>
        public int SortColumn { get; set; }

        /// <summary>
        /// The order in which it is to be sorted
        /// </summary>
        public SortOrder Order { get; set; }

        /// <summary>
        /// Mode by which it is to be sorted
        /// Can select Text, Numerical or Date
        /// </summary>
        public SortType Mode { get; set; }
    }


}
