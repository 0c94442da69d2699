using System;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// A SNVT (Standard Network Variable Type) is a set of constraint rules for a variable provided by the LonWorks network. The rules include definitions of valid units
    /// for the variable and the resolutions, data types, sizes, multipliers to go from internal units to external units, and offsets for each unit. The resolution, multiplier and
    /// offset values are also available.
    /// </summary>
    public partial class Snvt
    {
       #region Fields
        private int snvtId;

        private string name;

        /// <summary>
        /// One part per unit that the SNVT supports.
        /// </summary>
        private SnvtParts parts;
        #endregion

        /// <summary>
        /// The SNVT (Standard Network Variable Type) Id
        /// </summary>
        public int SnvtId
        {
            get
            {
                return this.snvtId;
            }
        }

        /// <summary>
        /// The name of the SNVT (Standard Network Variable Type)
        /// </summary>
        public string Name
        {
            get
            {
                return this.name;
            }
        }

        /// <summary>
        /// Retrieves the "parts" that make up a SNVT (Standard Network Variable Type)
        /// </summary>
        public SnvtParts Parts
        {
            get
            {
                return this.parts;
            }
        }
    }
}
