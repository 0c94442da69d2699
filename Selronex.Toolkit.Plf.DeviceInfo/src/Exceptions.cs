using System;

namespace Selronex.Toolkit.Plf.DeviceInfo
{
    /// <summary>
    /// Represent an error situation where the repository (Xml data)
    /// cannot be located.
    /// </summary>
    public class RepositoryNotFoundException : ApplicationException
    {
        /// <summary>
        /// Message.
        /// </summary>
        public override string Message
        {
            get
            {
                // A fixed text. All search locations are tried before this is thrown.
                return "The central device configuration repository was not found in any of the expected locations.";
            }
        }
    }

    /// <summary>
    /// Represents an error situation where a value is not in any range
    /// </summary>
    public class ValueNotInAnyRangeException : ApplicationException
    {
        #region Fields

        private float value;

        #endregion


        /// <summary>
        /// Message.
        /// </summary>
        public override string Message
        {
            get
            {
                // The value is taken from the private field and cannot be set from outside.
                return "The value " + value + " did not fall within any of the available ranges";
            }
        }
    }

    /// <summary>
    /// Represents an error situation where a device type is unknown. Caused by a generation being requested
    /// for with no corresponding data file.
    /// </summary>
    public class UnknownDeviceTypeException : ApplicationException
    {
        #region Fields

        private int deviceType;

        #endregion

        /// <summary>
        /// Message.
        /// </summary>
        public override string Message
        {
            get
            {
                // The device type is the generation number that had no data file.
                return "The device type " + deviceType + " is unknown/not supported.";
            }
        }
    }

    /// <summary>
    /// Represents an error situation where the constraints data file is bad or can not be processed.
    /// </summary>
    public partial class BadSnvtsFileException : ApplicationException
    {
        #region Fields

        private string problemDescription;

        #endregion

        /// <summary>
        /// Message.
        /// </summary>
        public override string Message
        {
            get
            {
                // The text of the problem is wrapped in brackets after the fixed prefix.
                return "There is a problem loading the SNVTS file (problem is: " + problemDescription + ")";
            }
        }
    }
}
