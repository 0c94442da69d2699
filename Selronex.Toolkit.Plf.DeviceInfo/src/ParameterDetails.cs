using System.Collections.Generic;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Container for ParameterDetail instances. Retrievable either by index (0 to Count-1) or by parameter ID
    /// </summary>
    public partial class ParameterDetails
    {
        #region Fields

        private readonly ILoggingService logger;

        /// <summary>
        /// Keyed by parameter ID, so the indexer takes an ID, not a position.
        /// </summary>
        private SortedList<int, ParameterDetail> paramDetailsIndexedByParameter;
        #endregion

        /// <summary>
        /// Count of ParameterDetail's
        /// </summary>
        public int Count
        {
            get
            {
                return this.paramDetailsIndexedByParameter.Count;
            }
        }

        /// <summary>
        /// Retrieves an ParameterDetail instance by ParamID
        /// </summary>
        /// <param name="ParamID">The parameter ID</param>
        /// <returns>The ParameterDetail instance or null if the ID is invalid</returns>
        public ParameterDetail this[int ParamID]
        {
            get
            {
                // A missing ID gives null.
                if (this.paramDetailsIndexedByParameter.ContainsKey(ParamID))
                {
                    return this.paramDetailsIndexedByParameter[ParamID];
                }

                return null;
            }
        }
    }
}
