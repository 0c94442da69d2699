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
    }
}
