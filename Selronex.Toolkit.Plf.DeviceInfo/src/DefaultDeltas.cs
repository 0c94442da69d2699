using System.Collections.Generic;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Collection of the DefaultDelta data. Singleton. Access to the default delta data that is
    /// managed by the deviceInfo plf is via the RepositoryData class.
    /// </summary>
    public partial class DefaultDeltas
    {
        #region Fields

        private readonly ILoggingService logger;

        /// <summary>
        /// Keyed by a string; lookups go through the generation and parameter ID pair.
        /// </summary>
        private Dictionary<string, DefaultDelta> defaultDeltas;

        #endregion

        /// <summary>
        /// The count of individual default delta values
        /// </summary>
        public int Count
        {
            // Counts every delta across all generations, not only one device type.
            get { return this.defaultDeltas.Count; }
        }
    }
}
