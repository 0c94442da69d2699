using System.Collections;
using System.Collections.Generic;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Collection of the different device types (one for each data configuration file)
    /// </summary>
    public partial class DeviceTypes : IEnumerable<DeviceType>
    {
        #region Fields

        private readonly ICfgOptions cfgOptions;

        private readonly ILoggingService logger;

        /// <summary>
        /// Keyed by generation number, so each generation maps to one data file.
        /// </summary>
        private SortedList<int, DeviceType> deviceTypes;

        #endregion

        /// <summary>
        /// Count of number of different device types (i.e. number of data configuration files
        /// discovered)
        /// </summary>
        public int Count
        {
            get { return this.deviceTypes.Count; }
        }

        /// <summary>
        /// Retrieves a device type by its generation number
        /// </summary>
        /// <param name="devType">The generation number</param>
        /// <returns>The device type, or null if not found</returns>
        public DeviceType this[int devType]
        {
            get
            {
                // An unknown generation gives null rather than an exception.
                if (this.deviceTypes.ContainsKey(devType))
                {
                    return this.deviceTypes[devType];
                }

                return null;
            }
        }

    }
}
