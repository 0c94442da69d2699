using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Container for Standard Network Variable Type definitions...Each SNVT contains several parts
    /// (each applying to a different unit) - this class is a collection of these parts.
    /// </summary>
    public partial class SnvtParts
    {
       #region Fields

        /// <summary>
        /// Read-only reference; the list stays in file order.
        /// </summary>
        private readonly List<SnvtPart> parts;

       #endregion
      /// <summary>
      /// Retrieves a part by index
      /// </summary>
      /// <param name="index">Index [0 - (Count-1)]</param>
      /// <returns>The SNVT part or null if the index is invalid</returns>
        public SnvtPart this[int index]
        {
            get
            {
                // An invalid index returns null.
                if ((index >= 0) &&
                    (index < this.parts.Count))
                {
                    return this.parts[index];
                }

                return null;
            }
        }

        /// <summary>
        /// Retrieves the "parts" count of a SNVT (Standard Network Variable Type)
        /// </summary>
        public int Count
        {
            get
            {
                return parts.Count;
            }
        }
    }
}
