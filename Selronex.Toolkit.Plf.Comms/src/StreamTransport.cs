/*
 * Carries PLF messages over a stream that a subclass opens, driven by a timer whose ticks walk a
 * state machine. SetupPort opens the stream, starts a background reader thread and sends a version
 * request. WaitRequestCurrentVersion then waits for the reader to accept the answer, and InPlf
 * writes queued messages and keep-alives. The reader thread and the timer share only the volatile
 * flags and the receive time. Each write and each close holds streamLock, so a stream is never
 * disposed while a frame is half written.
 */
namespace Selronex.Toolkit.Plf.Comms
{
    using System;
    using System.IO;
    using System.Threading;
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// A PLF link over a byte stream. Each message is a frame: its type (2 bytes), the length of its
    /// bytes (2 bytes), then its bytes, numbers big-endian. On opening the link asks for its version
    /// (the answer: major, minor, base id (2), generation (2)), then carries PLF messages, sending a
    /// keep-alive when idle and reopening when the other side falls silent.
    /// </summary>
    public abstract class StreamTransport : PlfTransport
    {
        /// <summary>How long to wait for the version answer.</summary>
        private static readonly TimeSpan VersionTimeout = TimeSpan.FromSeconds(3);

        /// <summary>How long a silent link stays open.</summary>
        private static readonly TimeSpan SilenceTimeout = TimeSpan.FromSeconds(15);

        /// <summary>How often an idle link sends its keep-alive.</summary>
        private static readonly TimeSpan KeepAlivePeriod = TimeSpan.FromSeconds(1);

        /// <summary>How long to wait before opening again.</summary>
        private static readonly TimeSpan RetryDelay = TimeSpan.FromSeconds(1);

        private readonly object streamLock = new object();

        private Stream stream;

        /// <summary>
        /// When the current state began. In SetupPort it is the time of the last open attempt, so
        /// attempts are spaced by RetryDelay.
        /// </summary>
        private DateTime stateSince;

        private DateTime lastReceived;

        private DateTime lastSent;

        /// <summary>
        /// Set by the reader thread once a version answer is accepted, and read by the timer
        /// thread.
        /// </summary>
        private volatile bool versionReceived;

        /// <summary>
        /// Set when the reader thread ends or a write throws, and cleared by each Open. The next
        /// tick reopens the link.
        /// </summary>
        private volatile bool broken;

        protected StreamTransport(ILoggingService loggingService)
            : base(loggingService)
        {
        }

        public override string Status
        {
            get { return this.State.ToString(); }
        }

        /// <summary>
        /// Only queues the message. It goes out on a later tick while the link is InPlf, and
        /// disabling drops whatever is still queued.
        /// </summary>
        public override void SendMessage(OutgoingMessage message)
        {
            this.QueueOutgoing(message);
        }

        /// <summary>Opens the stream to the other side; throws when it cannot.</summary>
        protected abstract Stream OpenStream();

        protected override void SetEnabledState(bool value)
        {
            if (value)
            {
                // MinValue makes the first SetupPort tick pass the RetryDelay check and open at
                // once.
                this.stateSince = DateTime.MinValue;
                this.ChangeState(CommState.SetupPort);
            }
            else
            {
                // The state changes before the stream closes, so the reader's failure on the
                // closed stream is not reported as a comms error.
                this.ChangeState(CommState.DisablingPlf);
                this.CloseStream();
                this.ClearOutgoing();
                this.ChangeState(CommState.Closed);
            }
        }

        protected override void TimerTick()
        {
            DateTime now = DateTime.UtcNow;
            switch (this.State)
            {
                case CommState.SetupPort:
                    // For example, after Reopen at time t the next open happens on the first tick
                    // after t + 1 s. A failed Open is retried the same way, because stateSince is
                    // set just before it.
                    if (now - this.stateSince < RetryDelay)
                    {
                        return;
                    }

                    this.stateSince = now;
                    this.Open();
                    break;

                case CommState.WaitRequestCurrentVersion:
                    if (this.versionReceived)
                    {
                        this.loggingService?.InfoFormatted("{0}: link open, version {1}", this.Name, this.plfVersion);
                        // Starts the silence timer from entering InPlf rather than from the
                        // version answer.
                        this.lastReceived = now;
                        this.ChangeState(CommState.InPlf);
                    }
                    else if (this.broken || now - this.stateSince > VersionTimeout)
                    {
                        this.Reopen("no version answer");
                    }

                    break;

                case CommState.InPlf:
                    if (this.broken)
                    {
                        this.Reopen("link broken");
                        return;
                    }

                    if (now - this.lastReceived > SilenceTimeout)
                    {
                        this.OnLostComms(SilenceTimeout.TotalMilliseconds);
                        this.Reopen("link silent");
                        return;
                    }

                    OutgoingMessage message;
                    // Every queued message is written before the keep-alive check, so a busy link
                    // sends no keep-alive. A failed write sets broken, which the next tick
                    // handles.
                    while (this.TryDequeueOutgoing(out message))
                    {
                        this.Write(message);
                    }

                    if (now - this.lastSent > KeepAlivePeriod)
                    {
                        this.Write(this.KeepAliveMsg);
                    }

                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            this.CloseStream();
        }

        private void Open()
        {
            try
            {
                // If this throws, the catch reports it and the state stays SetupPort, so the next
                // attempt follows after RetryDelay.
                Stream opened = this.OpenStream();
                lock (this.streamLock)
                {
                    this.stream = opened;
                }

                this.broken = false;
                this.versionReceived = false;
                // The reader gets the opened stream itself, not the field, so it reads only the
                // link it was started for.
                var reader = new Thread(() => this.Read(opened)) { IsBackground = true, Name = "PLF reader " + this.Name };
                reader.Start();
                this.ChangeState(CommState.RequestCurrentVersion);
                // Set before the request goes out, so VersionTimeout counts from the open.
                this.stateSince = DateTime.UtcNow;
                this.Write(new OutgoingMessage(EnvtMessageType.VersionRequest, new byte[0]));
                this.ChangeState(CommState.WaitRequestCurrentVersion);
            }
            catch (Exception ex)
            {
                this.OnCommsError("cannot open " + this.Name + ": " + ex.Message);
            }
        }

        private void Reopen(string why)
        {
            this.loggingService?.WarnFormatted("{0}: {1}, reopening", this.Name, why);
            this.CloseStream();
            this.stateSince = DateTime.UtcNow;
            this.ChangeState(CommState.SetupPort);
        }

        private void CloseStream()
        {
            lock (this.streamLock)
            {
                this.stream?.Dispose();
                this.stream = null;
            }
        }

        private void Write(OutgoingMessage message)
        {
            // Header is type high byte, type low byte, length high byte, length low byte. A
            // 300-byte body gives 0x01 0x2C.
            byte[] frame = new byte[4 + message.RawData.Length];
            frame[0] = (byte)((ushort)message.MessageType >> 8);
            frame[1] = (byte)message.MessageType;
            frame[2] = (byte)(message.RawData.Length >> 8);
            frame[3] = (byte)message.RawData.Length;
            Array.Copy(message.RawData, 0, frame, 4, message.RawData.Length);
            try
            {
                lock (this.streamLock)
                {
                    // When the link is closed the frame is dropped, and neither lastSent nor the
                    // sent count changes.
                    if (this.stream == null)
                    {
                        return;
                    }

                    this.stream.Write(frame, 0, frame.Length);
                    this.stream.Flush();
                }

                this.lastSent = DateTime.UtcNow;
                this.CountSent();
            }
            catch (Exception ex)
            {
                this.broken = true;
                this.OnCommsError(ex.Message);
            }
        }

        /// <summary>
        /// Runs on the reader thread until the stream ends or throws. Either way it sets broken, so
        /// the timer reopens the link.
        /// </summary>
        private void Read(Stream from)
        {
            byte[] header = new byte[4];
            try
            {
                while (ReadFully(from, header, 4))
                {
                    var type = (EnvtMessageType)((header[0] << 8) | header[1]);
                    // For example, a header of 00 05 00 03 gives type 5 and a 3-byte body. A
                    // length of 0 reads nothing more and yields an empty body.
                    byte[] body = new byte[(header[2] << 8) | header[3]];
                    if (!ReadFully(from, body, body.Length))
                    {
                        break;
                    }

                    // Every complete frame counts as traffic, including heartbeats and unknown
                    // types, so any of them keeps the link from timing out.
                    this.lastReceived = DateTime.UtcNow;
                    if (!Enum.IsDefined(typeof(EnvtMessageType), type))
                    {
                        this.OnGotInvalidData(body, "unknown message type " + (int)type);
                    }
                    else if (type == EnvtMessageType.Version)
                    {
                        this.TakeVersion(body);
                    }
                    else if (type != EnvtMessageType.Heartbeat)
                    {
                        this.OnMessageReceived(new PlfMessage { MessageType = type, MessageBytes = body });
                    }
                }
            }
            catch (Exception ex)
            {
                if (!(ex is ObjectDisposedException) && this.State != CommState.Closed && this.State != CommState.DisablingPlf)
                {
                    this.OnCommsError(ex.Message);
                }
            }

            this.broken = true;
        }

        private void TakeVersion(byte[] body)
        {
            // Needs all six bytes and a supported major version. Otherwise versionReceived stays
            // false and the timer reopens after VersionTimeout.
            if (body.Length < 6 || !this.SupportedVersions.Contains(body[0]))
            {
                this.OnGotInvalidData(body, "unsupported link version");
                return;
            }

            // For example, major 2 and minor 3 give 2.3. The base id and generation are
            // big-endian, so bytes 0x01 0x10 give 272.
            this.plfVersion = body[0] + (body[1] / 10.0);
            this.OnPrePlfIdentificationCompleted((body[2] << 8) | body[3], (body[4] << 8) | body[5]);
            this.versionReceived = true;
        }

        /// <summary>
        /// Loops because Stream.Read may return fewer bytes than asked. It returns false when the
        /// stream ends (Read gives 0), even partway through the buffer.
        /// </summary>
        private static bool ReadFully(Stream from, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = from.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }

                read += n;
            }

            return true;
        }
    }
}
