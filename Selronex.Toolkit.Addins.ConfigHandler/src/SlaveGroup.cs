/*
 * Declares the fields of a group of destination addresses on one comms core. They are a parameter
 * table, retry indexes, read and setting flags and a SlaveGroupState. DataRead is its event, and
 * DataReadDone can only be set inside the class.
 */
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.MessageParser;
using System;
using System.Collections.Generic;

internal class SlaveGroup
{
    #region const

    private const int SETTING_RETRY_COUNT = 20;

    #endregion

    #region member

    private readonly TimeSpan movingTime;
    private readonly List<int> _destAddresses;
    private AbstractCommsCore _targetCore;
    private ConfigStage _stage;
    private int _destNumber;
    private List<ushort> _retryIndex;
    private List<ParameterMessage> _parameterTable;
    private int _activeParam;
    private bool _isReadRequest;
    private bool _isSetting;
    private bool _packetProcessed;
    private SlaveGroupState _currentState;
    #endregion

    #region var

    #endregion
    #region events

    /// <summary>
    ///     Occurs when readed.
    /// </summary>
    public event EventHandler<EventArgs> DataRead;

    #endregion

    #region Properties

    public bool DataReadDone { get; private set; }

    #endregion

    /// <summary>
    /// Idle is the default value, so _currentState is Idle until assigned.
    /// </summary>
    private enum SlaveGroupState
    {
        Idle,
        Reading,
        Writing,
        Completed
    }
}
