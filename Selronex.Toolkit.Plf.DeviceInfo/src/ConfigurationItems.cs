using System;
using System.Collections.Generic;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
   /// <summary>
    /// A container for a sorted lists of configuration items within a device
    /// </summary>
    public partial class ConfigurationItems
    {
        #region Fields
        private readonly ICfgOptions cfgOptions;

        private readonly ILoggingService logger;

        /// <summary>
        /// Both lists are keyed by string, so ordering is ordinal/alphabetical rather than numeric.
        /// </summary>
        private SortedList<string, ConfigurationItem> itemIndexedByID;

        private SortedList<string, ConfigurationItem> itemIndexedByName;

        #endregion

        /// <summary>
        /// Count of items
        /// </summary>
        public int Count
        {
            // Count comes from the ID list; both lists are filled with the same items.
            get
            {
                return this.itemIndexedByID.Count;
            }
        }

        /// <summary>
        /// Retrieve an item by index
        /// </summary>
        /// <param name="Index">Index [0 - (Count-1)]</param>
        /// <returns>The item or null if the id is invalid</returns>
        public ConfigurationItem this[int Index]
        {
            get
            {
                // The bound is checked against the ID list, but the item is taken from the
                // name-sorted list, so index order follows names.
                if ((Index >= 0) &&
                    (Index < this.itemIndexedByID.Count))
                {
                    return this.itemIndexedByName.Values[Index];
                }

                return null;
            }
        }
    }
}
