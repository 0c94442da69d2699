using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.MessageParser;
using System;
using System.Threading;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Writes the configuration on the device.
    /// </summary>
    public partial class ConfigWriter
        : IDisposable
    {
        #region Fields
        private const int steps = 3; // write only
        private const int WRITE_REPEATS = 3;
        private readonly TimeSpan pollTimeOut;
        private readonly TimeSpan writeTimeOut;
        private int currentStep;
        private AbstractCommsCore commsCore;
        private ConfigurationMessage configRefresh;
        private ConfigurationMessage configToRepeat;
        private int dataMismatchCount = 0;
        private SlowResult result;
        private DateTime exportTime;
        private int restarts = 0;
        private int state = 0;
        private WriteStep writeStep;

        private Thread thread;
        private ILoggingService loggingService = null;
        private bool paused = false;


        private enum WriteStep
        {
            Begin,
            SendConfig,
            AwaitReply,
            CheckReply,
            Retry,
            Verify,
            Pause,
            Complete,
            Fail,
            Abort,
        }
        #endregion
        #region Properties

        /// <summary>
        /// Comms Core used by the Config Writer.
        /// It is exposed so that the user may write multiple configs will the same core and the same connection.
        /// </summary>
        public AbstractCommsCore CommsCore { get { return this.commsCore; } }

        /// <summary>
        /// Configuration loaded into the Config Writer.
        /// </summary>
        public ConfigurationMessage ConfigToWrite { get; private set; }

        /// <summary>
        /// Maximum steps for the ConfigWriter = Status Writes + Config Writes * 2
        /// </summary>
        public static int MaxSteps { get { return steps * 2; } }

        // aggregate result
        public SlowResult Result { get { return result; } }
        #endregion
        #region Events
        // raised when finished on failure
        public event EventHandler Failed;
        // raised when finished on success
        public event EventHandler Passed;
        // raised while executing.
        public event EventHandler<ProgressEventArgs> Progress;
        #endregion
    }
}
