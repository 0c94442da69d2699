using System;
using System.Collections.Generic;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// A container for a list of configuration elements
    /// </summary>
    public partial class ConfigurationElements : IEnumerable<ConfigurationElement>
    {
        #region Fields

        private readonly ICfgOptions cfgOptions;

        private readonly ILoggingService logger;

        /// <summary>
        /// Keeps the order the elements were added in; the indexer relies on that order.
        /// </summary>
        private readonly List<ConfigurationElement> configurationElements;

        #endregion

        #region Properties

        /// <summary>
        /// Retrieve an element by index [0 - (Count-1)]
        /// </summary>
        /// <param name="index">Index number to retrieve</param>
        /// <returns>The element, or null if the index was out of range</returns>
        public ConfigurationElement this[int index]
        {
            get
            {
                // Out-of-range indexes return null instead of throwing, so callers must check for
                // null.
                if ((index >= 0) && (index < Count))
                {
                    return this.configurationElements[index];
                }

                return null;
            }
        }

        /// <summary>
        /// Number of elements
        /// </summary>
        public int Count
        {
            get
            {
                return this.configurationElements.Count;
            }
        }

        #endregion

    }
}
