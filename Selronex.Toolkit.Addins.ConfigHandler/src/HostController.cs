/*
 * Declares the fields of a controller working against one comms core: destination number, active
 * configuration, start time, stage, retry count, a packet-handled flag, config sources and wait
 * times. Its progress is kept in a HostControllerState value, and it offers Completed and
 * ProgressChanged events.
 */
using System;
using System.Collections.Generic;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.CommsCore;

class HostController
{
    #region const
    private const int SETTING_RETRY_COUNT = 20;
    #endregion
    #region member
    #region static

    private readonly ILoggingService _logging;

    #endregion

    #region member
    private int _timeout;
    private const int CYCLE_WAIT_TIME = 33;
    private const int RESPONSE_WAIT_TIME = 36;
    private const int WAIT_CYCLE_COUNT = 6;
    private const double MSEC_TO_SEC = 1000.0;

    #endregion

    private AbstractCommsCore _targetCore;
    private int _destNumber;
    private int _activeConfig;
    private DateTime _startTime;
    private ConfigStage _stage;
    private int _retryCount;
    private HostControllerState _currentState;
    private bool _packetProcessed;
    private List<ConfigSourceBase> _configSources;
    /// <summary>
    /// Readonly fixes only the array reference; its elements can still be changed.
    /// </summary>
    private readonly int[] _waitTimes;

    #endregion

    #region events
    /// <summary>
    ///     Occurs when completed.
    /// </summary>
    public event EventHandler<EventArgs> Completed;

    public event EventHandler<EventArgs> ProgressChanged;
    #endregion
    #region "Properties"

    #endregion

    /// <summary>
    /// Idle is the first member and so the default value, which _currentState holds until it is
    /// assigned.
    /// </summary>
    private enum HostControllerState
    {
        Idle,
        Initialising,
        RequestingCount,
        WaitingCount,
        RequestingConfig,
        WaitingConfig,
        SendingParameter,
        WaitingParameter,
        Retrying,
        Verifying,
        WaitingVerify,
        Completing,
        Aborting,
        Failed
    }
}
