using System;
using System.Threading;
using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.MiscMonitors
{
    /// <summary>
    /// The system serial number monitor
    /// </summary>
    public partial class SystemSerialNumberMonitor : IDisposable
    {
        #region Private Variables

        /// <summary>
        /// Monitor controller thread
        /// </summary>
        private Thread thread;

        /// <summary>
        /// The device to monitor
        /// </summary>
        private DeviceIdentifier.DeviceIdentifier target;

        /// <summary>
        /// Delay to be used for failed query/response attempts
        /// </summary>
        private int backOffTime;

        /// <summary>
        /// The serial number
        /// </summary>
        private string serialNumber;

        /// <summary>
        /// The default backoff time
        /// </summary>
        private const int DefaultBackOffTime = 6;

        /// <summary>
        /// The maximum backoff time
        /// </summary>
        private const int MaximumBackOffTime = 5000;

        /// <summary>
        /// The regular expression to sanitise the serial number
        /// </summary>
        private const string SanitisingRegex = @"[^0-9a-zA-Z_\.\-]*";
        #endregion Private variables

        #region Public Properties

        /// <summary>
        /// Gets the serial number
        /// </summary>
        public string SerialNumber => this.serialNumber;

        /// <summary>
        /// Gets the serial number without spaces
        /// </summary>
        public string SerialNumberSanitised => System.Text.RegularExpressions.Regex.Replace(this.SerialNumber, SanitisingRegex, string.Empty);

        #endregion Public properties

        #region Event Handlers

        /// <summary>
        /// Event to be called by the SerialNumberChanged event
        /// </summary>
        public event EventHandler SerialNumberChanged;

        /// <summary>
        /// Event Handler to be invoked when the pump poll configuration is changed
        /// </summary>
        public event EventHandler<PollConfigurationEventArgs> PollConfiguration;
        #endregion Event handlers
    }
}
