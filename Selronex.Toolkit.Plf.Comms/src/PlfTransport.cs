namespace Selronex.Toolkit.Plf.Comms
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// PLF Transport class.
    /// </summary>
    public abstract partial class PlfTransport : IDisposable
    {
        #region Fields

        /// <summary>
        /// PLF Finalising on exit flag.
        /// </summary>
        private bool finaliseOnExit;

        /// <summary>
        /// PLF Comment Strings.
        /// </summary>
        private string openingComment;

        /// <summary>
        /// PLF Message Received rate monitor.
        /// </summary>
        private RateMonitor messageReceivedMonitor;

        /// <summary>
        /// PLF Mssage Sent rate monitor.
        /// </summary>
        private RateMonitor messageSentMonitor;

        /// <summary>
        /// PLF Invalid data rate monitor.
        /// </summary>
        private RateMonitor invalidDataMonitor;

        /// <summary>
        /// PLF Outgoing message queue.
        /// </summary>
        private ConcurrentQueue<OutgoingMessage> outgoingQueue;

        /// <summary>
        /// PLF Background thread.
        /// </summary>
        private Thread backgroundThread;

        /// <summary>
        /// Supported versions.
        /// </summary>
        private readonly List<int> supportedVersions;

        /// <summary>
        /// Logging service instance.
        /// </summary>
        protected readonly ILoggingService loggingService;

        /// <summary>
        /// PLF Keep alive message.
        /// </summary>
        protected OutgoingMessage KeepAliveMsg;

        /// <summary>
        /// PLF Debug force normal flag.
        /// </summary>
        protected bool debugForceNormal;

        /// <summary>
        /// PLF Version
        /// </summary>
        protected double plfVersion;

        /// <summary>
        /// PLF Ident Base
        /// </summary>
        protected int prePlfBaseId;

        /// <summary>
        /// PLF Ident Generation
        /// </summary>
        protected int prePlfGeneration;
        #endregion

        #region Events

        /// <summary>
        /// PLF received message event.
        /// </summary>
        private EventHandler<MessageReceivedEventArgs> messageReceived;

        /// <summary>
        /// PLF invalid data event.
        /// </summary>
        private EventHandler<GotInvalidDataEventArgs> gotInvalidData;

        /// <summary>
        /// PLF lost comms event.
        /// </summary>
        private EventHandler<LostCommsEventArgs> lostComms;

        /// <summary>
        /// PLF comms error event.
        /// </summary>

        private EventHandler<CommsErrorEventArgs> commsError;

        /// <summary>
        /// PLF enabled changed event.
        /// </summary>
        private EventHandler enabledChanged;

        /// <summary>
        /// PLF name changed event.
        /// </summary>
        private EventHandler nameChanged;

        /// <summary>
        /// PLF got identification event.
        /// </summary>
        private EventHandler<PrePlfIdentificationEventArgs> gotIdentification;

        /// <summary>
        /// PLF status changed event.
        /// </summary>
        private EventHandler statusChanged;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name associated with this Plf.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get;
            protected set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="PlfTransport"/> is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public bool Enabled
        {
            get { return this.enabled; }
            set { this.SetEnabled(value); }
        }

        /// <summary>
        /// Gets the version for this instance.
        /// </summary>
        public double Version
        {
            get { return this.plfVersion; }
        }

        /// <summary>
        /// Gets the rate received per second for this PLF.
        /// </summary>
        /// <value>The rate received per second for this PLF.</value>
        public int RateReceived
        {
            get { return this.messageReceivedMonitor.Rate; }
        }

        /// <summary>
        /// Gets the rate sent per second for this PLF.
        /// </summary>
        /// <value>The rate sent per second for this PLF.</value>
        public int RateSent
        {
            get { return this.messageSentMonitor.Rate; }
        }

        /// <summary>
        /// Gets the rate invalid per second for this PLF.
        /// </summary>
        /// <value>The rate invalid per second for this PLF.</value>
        public int RateInvalid
        {
            get { return this.invalidDataMonitor.Rate; }
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when PLF received a message.
        /// </summary>
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        /// <summary>
        /// Occurs when PLF got invalid data event.
        /// </summary>
        public event EventHandler<GotInvalidDataEventArgs> GotInvalidData;

        /// <summary>
        /// Occurs when PLF lost comms event.
        /// </summary>
        public event EventHandler<LostCommsEventArgs> LostComms;

        /// <summary>
        /// Occurs when PLF has comms error event.
        /// </summary>
        public event EventHandler<CommsErrorEventArgs> CommsError;

        /// <summary>
        /// Occurs when PLF enabled changed.
        /// </summary>
        public event EventHandler EnabledChanged;

        /// <summary>
        /// Occurs when PLF name change event.
        /// </summary>
        public event EventHandler NameChanged;

        /// <summary>
        /// Occurs when PLF got identification event.
        /// </summary>
        public event EventHandler<PrePlfIdentificationEventArgs> PrePlfIdentificationCompleted;

        /// <summary>
        /// Occurs when status is changed event.
        /// </summary>
        public event EventHandler StatusChanged;
        #endregion

        protected enum CommState
        {
            Closed,
            SetupPort,
            DetectOpen,
            DetectSend1,
            DetectWait1,
            DetectSend2,
            DetectWait2,
            DetectFlash,
            OpenAsSlave,
            RequestCurrentVersion,
            WaitRequestCurrentVersion,
            RequestVersion5,
            WaitRequestVersion5,
            RequestIdentification,
            WaitRequestIdentification,
            OpeningRqPacked,
            OpeningWaitPacked,
            OpeningRqNormal,
            OpeningWaitNormal,
            OpeningSwitch1,
            OpeningSwitch2,
            OpeningSwitch3,
            OpeningSwitch4,
            OpeningSwitch5,
            InPlf,
            ClosingPlf,
            DisablingPlf,
            DisablingOther
        }

        protected abstract void SetEnabledState(bool value);
        protected abstract void TimerTick();

        /// <summary>
        /// Sends a message to the PLF Unit.
        /// </summary>
        /// <param name="message">The message to send.</param>
        public abstract void SendMessage(OutgoingMessage message);

        /// <summary>
        /// Gets the current status of the PLF.
        /// </summary>
        /// <value>The current status.</value>
        public abstract string Status { get; }

        /// <summary>
        /// Gets a new settings ui control.
        /// </summary>
        /// <returns>UserControl ref.</returns>
        public abstract UserControl GetNewSettingsUI();
    }
}
