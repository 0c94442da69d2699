using System;
using System.Collections.Generic;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Container for <see cref="Snvt"/> instances
    /// </summary>
    public partial class Snvts
    {
        #region Fields
        /// <summary>
        /// Keyed by SNVT ID. The indexer looks up by ID, not by position.
        /// </summary>
        private readonly SortedList<int, Snvt> snvts;

        #endregion

        /// <summary>
        /// Count of SNVT (Standard Network Variable Type)
        /// </summary>
        public int Count
        {
            get
            {
                return this.snvts.Count;
            }
        }

        /// <summary>
        /// Retrieves a SNVT (Standard Network Variable Type) SNVT type
        /// </summary>
        /// <param name="SnvtType">SNVT (Standard Network Variable Type) type</param>
        /// <returns> Retrieves a SNVT instance by standard network variable type mapping, or null if the
        /// SNVT (Standard Network Variable Type) type is not available</returns>
        public Snvt this[int SnvtType]
        {
            get
            {
                // A missing SNVT type gives null, so elements with SNVT -1 get null.
                if (this.snvts.ContainsKey(SnvtType))
                {
                    return this.snvts[SnvtType];
                }

                return null;
            }
        }
    }
}
