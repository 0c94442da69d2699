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
    }
}
