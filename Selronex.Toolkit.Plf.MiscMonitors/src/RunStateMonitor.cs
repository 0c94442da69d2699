using Selronex.Toolkit.Plf.DeviceIdentifier;
using System;
using System.Collections.Generic;

namespace Selronex.Toolkit.Plf.MiscMonitors
{
    /// <summary>
    /// The run state monitor
    /// </summary>
    public partial class RunStateMonitor : IDisposable
    {
        #region Private Variables

        /// <summary>
        /// The device to monitor
        /// </summary>
        private DeviceIdentifier.DeviceIdentifier target;

        /// <summary>
        /// Device IDs dictionary
        /// </summary>
        private Dictionary<int, RunState> deviceIds;

        /// <summary>
        /// Device IDs list
        /// </summary>
        private List<int> deviceIdsList;

        /// <summary>
        /// The time

        /// </summary>
        private const int Time = 60675;

        #endregion Private Variables

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RunStateMonitor"/> class.
        /// </summary>
        /// <param name="device">The device to be monitored</param>
        public RunStateMonitor(DeviceIdentifier.DeviceIdentifier device)
        {
            // A null device is rejected here, so every constructed monitor has a non-null target
            // and Target never returns null.
            if (device == null)
            {
                throw new ArgumentException("Invalid device provided", nameof(device));
            }

            // The target is assigned only here and Target exposes it without a setter, so the
            // monitored device stays the same for the monitor's lifetime.
            this.target = device;

            // The device ID list starts empty rather than null, so code reading it before any
            // devices are found sees zero entries.
            this.deviceIdsList = new List<int>();
            this.deviceIds = new Dictionary<int, RunState>();
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets the device being monitored
        /// </summary>
        public DeviceIdentifier.DeviceIdentifier Target => this.target;

        /// <summary>
        /// Gets the number of devices being monitored
        /// </summary>
        public int DeviceCount => this.deviceIds.Count;

        /// <summary>
        /// Event Handler to be invoked when a list (of SerialNumbers) is changed
        /// </summary>
        public event EventHandler ListChanged;

        #endregion Public Properties
    }
}
