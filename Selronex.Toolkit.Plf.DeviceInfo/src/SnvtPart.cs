using System;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// A SNVT part is a Standard Network Variable Type defined unit used for device attribute scaling limiting.
    /// </summary>
    public partial class SnvtPart
    {
       #region Fields

        private string unitInfo;

        private string partInfo;

        private string dataType;

        private int size;

        /// <summary>
        /// Resolution scales the raw value into this unit.
        /// </summary>
        private float resolution;

        /// <summary>
        /// Multiplier and offset convert a value from the base unit into this unit.
        /// </summary>
        private float multiplier;

        private float offset;

        /// <summary>
        /// Objects, because their type follows DataType.
        /// </summary>
        private object min;

        private object max;

        private object relMin;

        private object relMax;

        private object dispMin;

        private object dispMax;

       #endregion

        /// <summary>
        /// The unit symbol that the conversions are explained for
        /// </summary>
        public string Name
        {
            get
            {
                return this.unitInfo;
            }
        }

        /// <summary>
        /// The unit of the element during reading constaints data file for the respective resolution value
        /// </summary>
        public string Units
        {
            get
            {
                return this.partInfo;
            }
        }

        /// <summary>
        /// The resolution of the element during reading constaints data file
        /// </summary>
        public float Resolution
        {
            get
            {
                return this.resolution;
            }
        }

        /// <summary>
        /// Data type of the element during reading constaints data file
        /// </summary>
        public string DataType
        {
            get
            {
                return this.dataType;
            }
        }

        /// <summary>
        /// The size of the element during reading constaints data file
        /// </summary>
        public int Size
        {
            get
            {
                return this.size;
            }
        }

        /// <summary>
        /// The multiplier to adjust the base unit value to this device unit
        /// </summary>
        public float Multiplier
        {
            get
            {
                return this.multiplier;
            }
        }

        /// <summary>
        /// The offset to adjust the base unit value to this device unit
        /// </summary>
        public float Offset
        {
            get
            {
                return this.offset;
            }
        }

        /// <summary>
        /// The static minimum hardware value for the parameter when validating a SET value during writing constaints data file
        /// </summary>
        public object Min
        {
            get
            {
                return this.min;
            }
        }

        /// <summary>
        /// The static maximum hardware value for the parameter when validating a SET value during writing constaints data file
        /// </summary>
        public object Max
        {
            get
            {
                return this.max;
            }
        }

        /// <summary>
        /// No information found in constraints data file hence retuning null.
        /// </summary>
        public object RelativeMin
        { get { return null; } }

        /// <summary>
        /// No information found in constraints data file hence retuning null.
        /// </summary>
        public object RelativeMax
        {
            get { return null; }
        }

        /// <summary>
        /// The display minimum value
        /// </summary>
        public object DisplayMin
        {
            get
            {
                return this.dispMin;
            }
        }

        /// <summary>
        /// The display maximum value
        /// </summary>
        public object DisplayMax
        {
            get
            {
                return this.dispMax;
            }
        }
    }
}
