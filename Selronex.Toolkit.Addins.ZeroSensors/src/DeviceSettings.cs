/*
 * Declares the fields, constants and events of a sealed, disposable partial device class. It holds
 * poll-list sizing and timing constants, a normal and a slow PollList, and status ValueSources
 * keyed by integer. It also holds parameter references for active pressure and controller
 * temperature, the stored handler delegates, and the events that subscribers attach to.
 */
using System;
using System.Collections.Generic;
using Selronex.Toolkit.Plf.MiscMonitors;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;

internal sealed partial class DeviceSettings : IDisposable
{
    private const int k_PollListSize = 31;
    private const int k_PollListDelay = 10;
    private const int k_PollListPeriod = 12;
    private const int k_SlowPollListPeriod = 47;
    private const int k_StatusBatchPerPollCycle = 8;
    private const int k_StartPollBackDelay = 22;
    private const int k_StatusRefPidOffsetApollo = 0xED03;
    private const int k_StatusRefPidOffsetChronos = 0xED02;
    private const int k_InitialZeroDelayTimerInterval = 16;

    private Device m_SdsDevice;
    private readonly ILoggingService m_Log;
    private PollList m_PollList;
    private PollList m_SlowPollList;
    /// <summary>
    /// Keyed by an integer, so each key maps to at most one ValueSource, and assigning to an
    /// existing key replaces the earlier source.
    /// </summary>
    private Dictionary<int, ValueSource> m_ZeroSensorStatuses;
    private ParameterReference m_ActivePressureAtm;
    private ParameterReference m_ActivePressureFs;
    private ParameterReference m_ControllerTempStatus;
    private ValueSource m_TempControllerStatus;
    private RunState m_CurrentRunState;
    private int m_InitialZeroDelayCounter;
    private bool m_SlowPollListLocked;
    private DateTime m_StartPollTimeStamp;
    private readonly List<int> m_SupportedZeroSensors;

    private Action m_OnPollListStoppedAction;
    private Action<string,string> m_OnZeroExecutedAction;
    private Action<string,string> m_OnZeroSuccessOrFailedAction;
    /// <summary>
    /// Keeping handler delegates in fields lets the same instance be passed to both += and -=,
    /// because removal only detaches a delegate equal to the one that was added.
    /// </summary>
    private EventHandler<EventArgs> m_AtmHandler;
    private EventHandler<EventArgs> m_FsHandler;
    private EventHandler<EventArgs> m_RunModeChangedHandler;
    private EventHandler<EventArgs> m_SiteSelectedHandler;
    private EventHandler<EventArgs> m_ColdStartHandler;
    private EventHandler<SourceChangedEventArgs> m_SensorStatusHandler;

    /// <summary>
    /// Get-only auto-properties with no initializer stay false unless a constructor assigns them.
    /// </summary>
    public bool IsOpen { get; }
    public event Action Started;
    public event Action<string,string> MessageReceived;
    public event Action<string,string> WarningRaised;
    public bool IsReady { get; }
    public event EventHandler<EventArgs> Connected;
    public event EventHandler<EventArgs> Disconnected;
    public event EventHandler<EventArgs> ErrorRaised;
    public event EventHandler<EventArgs> Idle;
    public event EventHandler<EventArgs> Recovered;
    public event EventHandler<SourceChangedEventArgs> DataReceived;
}
