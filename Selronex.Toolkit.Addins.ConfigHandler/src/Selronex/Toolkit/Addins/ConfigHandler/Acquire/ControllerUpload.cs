/*
 * Reads a module's configurations from one node over a comms core on a background thread. Run
 * looks up the module's configuration items and polls for each in turn, up to a configured
 * maximum. It retries an unanswered poll, collects the replies and error texts, and raises
 * Completed with a ChangedConfigsEventArgs. A Stateless machine whose state lives in _currentState
 * tracks the run, and Cancel only sets a token that the loop checks between items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.CommsCore;
using Stateless;

namespace Selronex.Toolkit.Addins.ConfigHandler.Acquire
{
    public class ChangedConfigs
    {
        #region Static Members

        #endregion

        #region Members

        private readonly AbstractCommsCore _core;
        private readonly ushort _nodeAddress;
        private readonly int _moduleAddress;
        private readonly CancellationTokenSource _source;
        private readonly ILoggingService _logging;
        private readonly int _retries;
        private readonly int _timeoutMilliseconds;
        private readonly List<string> _errors;
        private readonly List<ConfigurationMessage> _configurations;

        private AcquireState _currentState;
        private StateMachine<AcquireState, AcquireTrigger> _fsm;
        private bool _noMoreConfigurations;
        private ushort _lastEnquiryNumber;
        private ushort _maxEnquiries;
        private ushort _maxConfigurations;
        private int _retryCount;
        private System.Timers.Timer _timeoutTimer;

        #endregion

        #region Constructor

        /// <summary>
        /// Reads the configurations that the description of a module's generation lists, from the
        /// node (the device's parameter offset) on a core.
        /// </summary>
        public ChangedConfigs(AbstractCommsCore core, ushort nodeAddress, int moduleAddress, ConfigHandlerSettings settings, ILoggingService logging)
        {
            _core = core;
            _nodeAddress = nodeAddress;
            _moduleAddress = moduleAddress;
            _logging = logging;
            // Two retries mean up to three requests per item: the retry loop runs for counts 0, 1
            // and 2.
            _retries = 2;
            _timeoutMilliseconds = settings.Acquire_TimeoutMsecs;
            // The cast to ushort keeps the low 16 bits in an unchecked context, so a setting of
            // 65536 would become 0 and no item would be requested.
            _maxConfigurations = (ushort)settings.Acquire_SYS_MaxCfgReqs;
            _source = new CancellationTokenSource();
            _errors = new List<string>();
            _configurations = new List<ConfigurationMessage>();
            // The machine keeps no state of its own; it reads and writes _currentState through
            // these two accessors, so that field always shows the current state.
            _fsm = new StateMachine<AcquireState, AcquireTrigger>(() => _currentState, s => _currentState = s);
            // Only these transitions exist, and Stateless throws on any other trigger. So Start
            // works only from Idle, and an instance can run once; Finishing and Failed permit
            // nothing.
            _fsm.Configure(AcquireState.Idle).Permit(AcquireTrigger.Start, AcquireState.Starting);
            _fsm.Configure(AcquireState.Starting).Permit(AcquireTrigger.Continue, AcquireState.Requesting).Permit(AcquireTrigger.Fail, AcquireState.Failed);
            _fsm.Configure(AcquireState.Requesting).Permit(AcquireTrigger.Continue, AcquireState.Receiving)
                .Permit(AcquireTrigger.Complete, AcquireState.Finishing).Permit(AcquireTrigger.Cancel, AcquireState.Failed);
            _fsm.Configure(AcquireState.Receiving).Permit(AcquireTrigger.Continue, AcquireState.Requesting);
        }

        #endregion

        /// <summary>
        /// Starts the acquire on its own thread; Completed is raised there.
        /// </summary>
        public void Start()
        {
            new Thread(Run) { IsBackground = true, Name = "Acquire" }.Start();
        }

        public void Cancel()
        {
            // Only sets the token. The loop notices it before the next item, so the item in
            // progress finishes first, retries included.
            _source.Cancel();
        }

        private void Run()
        {
            _fsm.Fire(AcquireTrigger.Start);
            Plf.DeviceInfo.ConfigurationItems items = Descriptions.Find(_moduleAddress)?.ConfigurationItems;
            // No description for the module sends the machine to Failed; the loop is then skipped
            // and Completed reports Faulted.
            _fsm.Fire(items == null ? AcquireTrigger.Fail : AcquireTrigger.Continue);
            // Runs for the smaller of the item count and the configured maximum; for example, 50
            // items with a maximum of 20 request only the first 20.
            for (int i = 0; items != null && i < Math.Min(items.Count, _maxConfigurations); i++)
            {
                if (_source.IsCancellationRequested)
                {
                    // Moves Requesting to Failed; Completed then reports Cancelled but not
                    // Faulted, as Faulted excludes a cancel.
                    _fsm.Fire(AcquireTrigger.Cancel);
                    break;
                }
                // The node address acts as the parameter offset: item parameter 40 on node 1000 is
                // requested as 1040, and a sum over 65535 wraps.
                ushort param = (ushort)(items[i].ParameterId + _nodeAddress);
                int configId = items[i].ConfigurationType;
                ConfigurationMessage reply = null;
                // _retryCount is both the loop counter and a field; a null reply counts as
                // unanswered and leads to another attempt.
                for (_retryCount = 0; reply == null && _retryCount <= _retries; _retryCount++)
                {
                    reply = _core.DeviceIdentifier.AwaitableConfiguration(c => c.ParameterIdWithOffset == param && c.ConfigurationId == configId,
                        TimeSpan.FromMilliseconds(_timeoutMilliseconds), () => _core.PollForConfiguration(param, configId));
                }
                // The two Continue triggers step Requesting to Receiving and back, so each item
                // leaves the machine in Requesting for the next check.
                _fsm.Fire(AcquireTrigger.Continue);
                if (reply != null)
                {
                    _configurations.Add(reply);
                }
                else
                {
                    _errors.Add(string.Format("No reply: parameter {0}, configuration {1}", param, configId));
                }
                _fsm.Fire(AcquireTrigger.Continue);
            }
            // Still Requesting means the loop ran out, also with zero items or a cancel after the
            // last one, so the run moves to Finishing; after a fail or cancel the state is already
            // Failed.
            if (_currentState == AcquireState.Requesting)
            {
                _fsm.Fire(AcquireTrigger.Complete);
            }
            _logging?.InfoFormatted("Acquire: {0} configurations, {1} errors", _configurations.Count, _errors.Count);
            // The event args get the same list objects that Errors and Configurations expose, not
            // copies.
            Completed?.Invoke(this, new ChangedConfigsEventArgs(_source.IsCancellationRequested, _currentState == AcquireState.Failed && !_source.IsCancellationRequested, _errors, _configurations));
        }

        #region Events

        /// <summary>
        /// Called when the acquire has finished or failed.
        /// </summary>
        public event EventHandler<ChangedConfigsEventArgs> Completed;

        /// <summary>
        /// Finite state machine states
        /// </summary>
        private enum AcquireState
        {
            Idle,
            Starting,
            Requesting,
            Receiving,
            Finishing,
            Failed
        }

        /// <summary>
        /// FSM triggers
        /// </summary>
        private enum AcquireTrigger
        {
            Start,
            Continue,
            Complete,
            Cancel,
            Fail
        }

        #endregion

        #region Properties

        /// <summary>
        /// Collection of Errors
        /// </summary>
        public IEnumerable<string> Errors => _errors;

        /// <summary>
        /// Gets the acquired configurations.
        /// </summary>
        /// <value>
        /// The acquired configurations.
        /// </value>
        public IEnumerable<ConfigurationMessage> Configurations => _configurations;

        #endregion
    }
    public class ChangedConfigsEventArgs : EventArgs
    {
        #region Member


        private readonly bool _cancel;
        private readonly bool _fail;
        private readonly IEnumerable<string> _errors;
        private readonly IEnumerable<ConfigurationMessage> _configurations;

        #endregion

        /// <summary>
        /// When built by Run, fail and cancel are never both true.
        /// </summary>
        public ChangedConfigsEventArgs(bool cancel, bool fail, IEnumerable<string> errors, IEnumerable<ConfigurationMessage> configurations)
        {
            _cancel = cancel;
            _fail = fail;
            _errors = errors;
            _configurations = configurations;
        }

        #region Properties

        /// <summary>
        /// Indicates whether the Acquire was cancelled.
        /// </summary>
        public bool Cancelled => _cancel;

        /// <summary>
        /// Gets the error list that was encountered.
        /// </summary>
        /// <value>
        /// The error list that was encountered.
        /// </value>
        public IEnumerable<string> Errors => _errors;

        /// <summary>
        /// Gets a value indicating whether the Acquire faulted.
        /// </summary>
        /// <value>
        ///   <c>true</c> if faulted; otherwise, <c>false</c>.
        /// </value>
        public bool Faulted => _fail;

        /// <summary>
        /// Gets the received configurations from the controller.
        /// </summary>
        /// <value>
        /// The received configurations from the controller.
        /// </value>
        public IEnumerable<ConfigurationMessage> Configurations => _configurations;

        #endregion
    }
}
