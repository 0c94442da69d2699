namespace Selronex.Toolkit.Plf.Comms
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// The common half of a PLF link: the outgoing queue, the background thread that drives the
    /// link's state (TimerTick) and the events a link raises.
    /// </summary>
    public abstract partial class PlfTransport
    {
        /// <summary>How often the background thread drives the link.</summary>
        protected const int TickMilliseconds = 20;

        private bool enabled;

        private volatile bool disposed;

        /// <summary>
        /// Initializes a new instance of the <see cref="PlfTransport"/> class.
        /// </summary>
        /// <param name="loggingService">The logging service.</param>
        protected PlfTransport(ILoggingService loggingService)
        {
            this.loggingService = loggingService;
            this.outgoingQueue = new ConcurrentQueue<OutgoingMessage>();
            this.messageReceivedMonitor = new RateMonitor();
            this.messageSentMonitor = new RateMonitor();
            this.invalidDataMonitor = new RateMonitor();
            this.supportedVersions = new List<int> { 4, 5 };
            this.KeepAliveMsg = new OutgoingMessage(EnvtMessageType.Heartbeat, new byte[0]);
            this.State = CommState.Closed;
        }

        /// <summary>Gets or sets the state of the link.</summary>
        protected CommState State { get; set; }

        /// <summary>Gets the link versions (major) this side can talk.</summary>
        protected IList<int> SupportedVersions
        {
            get { return this.supportedVersions; }
        }

        /// <summary>Gets a value indicating whether the link is open and carrying PLF messages.</summary>
        public bool InPlf
        {
            get { return this.State == CommState.InPlf; }
        }

        /// <summary>Queues a message for the background thread to send.</summary>
        protected void QueueOutgoing(OutgoingMessage message)
        {
            this.outgoingQueue.Enqueue(message);
        }

        /// <summary>Takes the next queued message, if any.</summary>
        protected bool TryDequeueOutgoing(out OutgoingMessage message)
        {
            return this.outgoingQueue.TryDequeue(out message);
        }

        /// <summary>Drops every queued message.</summary>
        protected void ClearOutgoing()
        {
            OutgoingMessage dropped;
            while (this.outgoingQueue.TryDequeue(out dropped))
            {
            }
        }

        /// <summary>Counts a sent message.</summary>
        protected void CountSent()
        {
            this.messageSentMonitor.Increment();
        }

        /// <summary>Raises MessageReceived for a message read from the link.</summary>
        protected void OnMessageReceived(PlfMessage message)
        {
            this.messageReceivedMonitor.Increment();
            this.MessageReceived?.Invoke(this, new MessageReceivedEventArgs(message));
        }

        /// <summary>Raises GotInvalidData for bytes that could not be read as a message.</summary>
        protected void OnGotInvalidData(byte[] rawData, string message)
        {
            this.invalidDataMonitor.Increment();
            this.loggingService?.WarnFormatted("{0}: invalid data: {1}", this.Name, message);
            this.GotInvalidData?.Invoke(this, new GotInvalidDataEventArgs(rawData, message));
        }

        /// <summary>Raises LostComms.</summary>
        protected void OnLostComms(double timeOutMilliSecs)
        {
            this.loggingService?.WarnFormatted("{0}: lost comms after {1} ms", this.Name, timeOutMilliSecs);
            this.LostComms?.Invoke(this, new LostCommsEventArgs(timeOutMilliSecs));
        }

        /// <summary>Raises CommsError.</summary>
        protected void OnCommsError(string errorMessage)
        {
            this.loggingService?.WarnFormatted("{0}: {1}", this.Name, errorMessage);
            this.CommsError?.Invoke(this, new CommsErrorEventArgs(this.Name, errorMessage));
        }

        /// <summary>Raises PrePlfIdentificationCompleted with the base id and generation of the unit.</summary>
        protected void OnPrePlfIdentificationCompleted(int baseId, int generation)
        {
            this.prePlfBaseId = baseId;
            this.prePlfGeneration = generation;
            this.PrePlfIdentificationCompleted?.Invoke(this, new PrePlfIdentificationEventArgs(baseId, generation));
        }

        /// <summary>Raises NameChanged.</summary>
        protected void OnNameChanged()
        {
            this.NameChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Moves the link to a new state and raises StatusChanged.</summary>
        protected void ChangeState(CommState newState)
        {
            if (this.State != newState)
            {
                this.State = newState;
                this.loggingService?.DebugFormatted("{0}: {1}", this.Name, newState);
                this.StatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void SetEnabled(bool value)
        {
            if (this.enabled == value)
            {
                return;
            }

            this.enabled = value;
            if (value && this.backgroundThread == null)
            {
                this.backgroundThread = new Thread(this.Run) { IsBackground = true, Name = "PLF " + this.Name };
                this.backgroundThread.Start();
            }

            this.SetEnabledState(value);
            this.EnabledChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Run()
        {
            while (!this.disposed)
            {
                try
                {
                    this.TimerTick();
                }
                catch (Exception ex)
                {
                    this.OnCommsError(ex.Message);
                }

                Thread.Sleep(TickMilliseconds);
            }
        }

        /// <summary>Closes the link and stops the background thread.</summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Closes the link and stops the background thread.</summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            this.finaliseOnExit = true;
            if (disposing && this.enabled)
            {
                this.enabled = false;
                this.SetEnabledState(false);
            }

            this.disposed = true;
        }
    }
}
