using System;
using System.Collections.Generic;
using System.IO;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.CommsCore;

/// <summary>
/// Polls a device and reports its process readings
/// </summary>
internal sealed partial class CommsPoller : IDisposable
{
    #region constants and statics

    /// <summary>
    /// The identifier of the time parameter.
    /// </summary>
    private const ushort TimeParam = 11;

    /// <summary>
    /// The identifier of the gas nitrogen parameter.
    /// </summary>
    private const ushort GasNitrogenParam = 91;

    /// <summary>
    /// The shorter polling interval in milliseconds.
    /// </summary>
    private const int ShortInterval = 5000;

    /// <summary>
    /// The longer polling interval in milliseconds.
    /// </summary>
    private const int LongInterval = 13000;

    #endregion

    /// <summary>
    /// The current Device
    /// </summary>
    private Device device;

    /// <summary>
    /// Holds the current parameter identifier.
    /// </summary>
    private ParameterReference parameterReference;

    /// <summary>
    /// Holds the number of pending readings.
    /// </summary>
    private int pendingCount;

    /// <summary>
    /// Holds the set of process controls.
    /// </summary>
    private List<ProcessControls> processControls;

    /// <summary>
    /// Holds the current pollList that is being filled.
    /// </summary>
    private PollList filling;

    /// <summary>
    /// Holds the current pollList that is being displayed.
    /// </summary>
    private PollList displaying;

    /// <summary>
    /// Holds the maximum age of the data.
    /// </summary>
    private TimeSpan maximumAge;

    /// <summary>
    /// The logging service
    /// </summary>
    private readonly ILoggingService loggingService;

    /// <summary>
    /// The comms core used for polling
    /// </summary>
    private AbstractCommsCore commsCore;

    /// <summary>
    /// The device selector
    /// </summary>
    private readonly IDeviceSelector deviceSelector;

    /// <summary>
    /// Event raised when a process has been updated
    /// </summary>
    internal event EventHandler<ProcessEventArgs> ProcessUpdated;

    /// <summary>
    /// Event raised when a reading has been received
    /// </summary>
    public event EventHandler<ProcessEventArgs> ReadingReceived;

    /// <summary>
    /// Event raised when the count has changed
    /// </summary>
    public event EventHandler<CountEventArgs> CountChanged;

    /// <summary>
    /// Event raised when an error occurs
    /// </summary>
    public event EventHandler<ErrorEventArgs> ErrorRaised;

    /// <summary>
    /// Gets the number of pending readings
    /// </summary>
    public int PendingCount
    {
        get
        {
            return this.pendingCount;
        }
    }
}
