using System.ComponentModel;

namespace Selronex.Toolkit.Addins.SerialNumberViewer
{
    /// <summary>
    /// A class to provide bindable collections with sorting
    /// </summary>
    /// <typeparam name="T">The Type to be bound to the grid</typeparam>
    public class SortableBindingList<T> : BindingList<T>
    {
        /// <summary>
        /// bool to show if sorted
        /// </summary>
        private bool sorted = false;

        /// <summary>
        /// Gets a value indicating whether Sorting is supported.
        /// </summary>
        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether the list supports sorting
        /// </summary>
        protected override bool IsSortedCore
        {
            get { return this.sorted; }
        }

        /// <summary>
        /// Sorts the items by a property, as the grid asks when a column header is clicked.
        /// </summary>
        /// <param name="prop">The property to sort by.</param>
        /// <param name="direction">The sort direction.</param>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            var items = (System.Collections.Generic.List<T>)this.Items;
            items.Sort(new PropertyComparer<T>(prop, direction));
            this.sorted = true;
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }
    }
}
