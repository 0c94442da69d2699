using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
    /// <summary>
    /// Encapsulates capabilities that this platform supports
    /// </summary>
    public class PlatformCapabilities
    {
        #region Fields...
        ConfigurationFields ConfigurationFields;
        private int _DialoutProtocolsSupport;                           // Configuration ID 07
        #endregion
        #region Properties...
        /// <summary>
        /// Gets the Device ID for this device
        /// </summary>
        public int PlatformIdentity
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets the capability for firmware upgrade
        /// </summary>
        public int UpgradeCapability
        {
            get;
            private set;
        }
        /// <summary>
        /// Gets the FTP availability
        /// </summary>
        public int FtpAvailabilityLevel
        {
            get;
            private set;
        }
        #endregion
    }
}
