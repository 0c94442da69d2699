namespace Selronex.Toolkit.Addins.SerialNumberViewer
{
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// The property comparer.
    /// </summary>
    /// <typeparam name="T">The generic type being compared.</typeparam>
    public class PropertyComparer<T> : IComparer<T>
    {
        /// <summary>
        /// The prop descriptor field.
        /// </summary>
        private PropertyDescriptor propDescriptor;

        /// <summary>
        /// The sort direction field.
        /// </summary>
        private ListSortDirection dir;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyComparer{T}"/> class.
        /// </summary>
        /// <param name="property">The property the items are compared by.</param>
        /// <param name="direction">The sort direction.</param>
        public PropertyComparer(PropertyDescriptor property, ListSortDirection direction)
        {
            this.propDescriptor = property;
            this.dir = direction;
        }

        /// <summary>
        /// Compares two items by the value of the property, in the sort direction.
        /// </summary>
        /// <param name="x">The first item.</param>
        /// <param name="y">The second item.</param>
        /// <returns>Less than zero when x comes first, zero when they are level, greater than zero when y comes first.</returns>
        public int Compare(T x, T y)
        {
            int result = System.Collections.Comparer.Default.Compare(this.propDescriptor.GetValue(x), this.propDescriptor.GetValue(y));
            return this.dir == ListSortDirection.Ascending ? result : -result;
        }
    }
}
