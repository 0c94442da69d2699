using System.Collections.Generic;
using System.ComponentModel;

namespace Selronex.Toolkit.DataLogger.DataObjects
{
    /// <summary>
    /// Class for binding tabular logs to the DataLoggerGUI
    /// </summary>
    public class TabularDisplayDataList : BindingList<TabularDisplayData>, IRaiseItemChangedEvents
    {
        #region Properties

        /// <summary>
        /// Gets a value indicating whether the list supports searching.
        /// </summary>
        /// <value>always <see langword="true" />.</value>
        protected override bool SupportsSearchingCore => true;

        /// <summary>
        /// Gets a value indicating whether the list supports sorting.
        /// </summary>
        /// <value>always <see langword="true" />.</value>
        protected override bool SupportsSortingCore => true;

        /// <summary>
        /// Gets a value indicating whether the items in the list are sorted.
        /// </summary>
        /// <value><see langword="true" /> if the items in the list are sorted;
        /// otherwise, <see langword="false" />.</value>
        protected override bool IsSortedCore =>
            this.isSorted;

        /// <summary>
        /// Gets the direction of the sort.
        /// </summary>
        /// <value>A <see cref="ListSortDirection" /> that indicates the
        /// direction of the sort.</value>
        protected override ListSortDirection SortDirectionCore =>
            this.sortDirection;

        /// <summary>
        /// Gets the <see cref="PropertyDescriptor" /> that is being used for
        /// sorting.
        /// </summary>
        /// <value>The <see cref="PropertyDescriptor" /> that is being used
        /// for sorting.</value>
        protected override PropertyDescriptor SortPropertyCore =>
            this.propertyDescriptor;
        #endregion

        #region Fields

        /// <summary>
        /// Direction of sorting
        /// </summary>
        ListSortDirection sortDirection = new ListSortDirection();

        /// <summary>
        /// Property descriptor of the property being sorted
        /// </summary>
        PropertyDescriptor propertyDescriptor;

        /// <summary>
        /// Is the list sorted
        /// </summary>
        bool isSorted;

        #endregion

        #region Helper Methods

        #region Comparer class for sorting the tabular display data
        /// <summary>
        /// Nested class for creating a comparer for sorting the <see cref="TabularDisplayData"/> objects
        /// </summary>
        private class SortComparer<T> : System.Collections.Generic.IComparer<T>
        {
            #region Fields

            /// <summary>
            /// Sort direction
            /// </summary>
            private readonly ListSortDirection direction;

            /// <summary>
            /// Prperty descriptor
            /// </summary>
            private readonly PropertyDescriptor propDesc;

            /// <summary>
            /// Property Name being sorted
            /// </summary>
            private string propName;

            #endregion

            public SortComparer(PropertyDescriptor propDesc, ListSortDirection direction)
            {
                this.propDesc = propDesc;
                this.direction = direction;
                this.propName = propDesc.Name;
            }

            /// <summary>
            /// Compares the two objects' values of the sorted property, in the sort direction
            /// </summary>
            public int Compare(T x, T y)
            {
                int result = System.Collections.Comparer.Default.Compare(this.propDesc.GetValue(x), this.propDesc.GetValue(y));
                return this.direction == ListSortDirection.Ascending ? result : -result;
            }
        }
        #endregion
        #endregion
    }
}
