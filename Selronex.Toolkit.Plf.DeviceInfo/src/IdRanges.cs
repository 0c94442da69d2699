using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Base class for an inclusive range of IDs
    /// </summary>
    public abstract partial class IdRange
    {
        #region Fields

        /// <summary>
        /// The lower bound of the range
        /// </summary>
        protected int min;

        /// <summary>
        /// The upper bound of the range
        /// </summary>
        protected int max;

        #endregion

        /// <summary>
        /// The lower bound of the range
        /// </summary>
        public int Min
        {
            get
            {
                return this.min;
            }
        }

        /// <summary>
        /// The upper bound of the range
        /// </summary>
        public int Max
        {
            get
            {
                return this.max;
            }
        }
    }

    /// <summary>
    /// A range of item IDs related to a base ID
    /// </summary>
    public partial class BaseIdRange : IdRange
    {
        #region Fields

        /// <summary>
        /// The base item ID; item IDs in Min..Max are converted relative to this base.
        /// </summary>
        private int baseId;

        #endregion

        /// <summary>
        /// The base ID of the range
        /// </summary>
        public int BaseId
        {
            get
            {
                return this.baseId;
            }
        }
    }

    /// <summary>
    /// Container for <see cref="BaseIdRange"/> instances
    /// </summary>
    public partial class BaseIdRanges
    {
        #region Fields

        private List<BaseIdRange> ranges;

        #endregion

        /// <summary>
        /// Count of ranges
        /// </summary>
        public int Count
        {
            get { return this.ranges.Count; }
        }

        /// <summary>
        /// Retrieves a range by index
        /// </summary>
        /// <param name="Index">Index [0 - (Count-1)]</param>
        /// <returns>The range or null if the index is invalid</returns>
        public BaseIdRange this[int Index]
        {
            get
            {
                if ((Index >= 0) &&
                    (Index < this.ranges.Count))
                {
                    return this.ranges[Index];
                }

                return null;
            }
        }
    }

    /// <summary>
    /// A range of IDs for a new device blocking record
    /// </summary>
    public partial class NewDeviceBlockingRange : IdRange
    {
        #region Fields

        /// <summary>
        /// When false, a new device is only allowed at offset zero within the range.
        /// </summary>
        private bool allowNewDeviceAtNonZeroOffset;

        #endregion

        /// <summary>
        /// Whether a new device is allowed at a non zero offset
        /// </summary>
        public bool AllowNewDeviceAtNonZeroOffset
        {
            get
            {
                return this.allowNewDeviceAtNonZeroOffset;
            }
        }
    }

    /// <summary>
    /// Container for <see cref="NewDeviceBlockingRange"/> instances
    /// </summary>
    public partial class NewDeviceBlockingRanges
    {
        #region Fields

        private List<NewDeviceBlockingRange> ranges;

        #endregion

        /// <summary>
        /// Count of ranges
        /// </summary>
        public int Count
        {
            get { return this.ranges.Count; }
        }

        /// <summary>
        /// Retrieves a range by index
        /// </summary>
        /// <param name="Index">Index [0 - (Count-1)]</param>
        /// <returns>The range or null if the index is invalid</returns>
        public NewDeviceBlockingRange this[int Index]
        {
            get
            {
                if ((Index >= 0) &&
                    (Index < this.ranges.Count))
                {
                    return this.ranges[Index];
                }

                return null;
            }
        }
    }
}
