/*
 * Sends log access requests for one object id over a core and collects the matching answers in a
 * blocking queue. The constructor subscribes to the core's PlfInterface messages and Dispose
 * unsubscribes. Callers therefore open one per exchange, send, take from Answers with a timeout
 * and then dispose. OnMessageReceived runs on whatever thread raises the event and only filters
 * and unpacks; callers match the request type and the log themselves.
 */
namespace Selronex.Toolkit.Plf.Services
{
    using System;
    using System.Collections.Concurrent;
    using Selronex.Toolkit.Common.Enumerations;
    using Selronex.Toolkit.Plf.Comms;
    using Selronex.Toolkit.Plf.CommsCore;

    /// <summary>
    /// The log access exchange with a device over its core. A request (LogAccessRequest) is
    /// object id, request type, log identity (16 bits each), three 32-bit arguments and a 16-bit
    /// count; each answer (LogAccessResponse) is object id, request type, response code and log
    /// identity (16 bits each) followed by the request's data. Numbers are big-endian, times are
    /// seconds since 1970 (UTC).
    /// </summary>
    internal sealed class LogAccess : IDisposable
    {
        public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly AbstractCommsCore core;
        private readonly ushort objectId;

        public LogAccess(AbstractCommsCore core, ushort objectId)
        {
            this.core = core ?? throw new ArgumentNullException(nameof(core));
            this.objectId = objectId;
            // Without a PlfInterface nothing is subscribed, no answers arrive through it and takes
            // time out.
            if (core.PlfInterface != null)
            {
                core.PlfInterface.MessageReceived += this.OnMessageReceived;
            }
        }

        /// <summary>Gets the answers received, oldest first.</summary>
        public BlockingCollection<Answer> Answers { get; } = new BlockingCollection<Answer>();

        public static uint ToSeconds(DateTime time)
        {
            // Times at or before the epoch give 0. Later ones are converted to UTC and truncated,
            // so 90.7 s after the epoch gives 90; times past the 32-bit range give uint.MaxValue.
            if (time <= Epoch.ToLocalTime())
            {
                return 0;
            }

            double seconds = (time.ToUniversalTime() - Epoch).TotalSeconds;
            return seconds >= uint.MaxValue ? uint.MaxValue : (uint)seconds;
        }

        public static DateTime FromSeconds(uint seconds)
        {
            // Device times come back as local time; ToSeconds converts them back, so a round trip
            // keeps whole seconds.
            return Epoch.AddSeconds(seconds).ToLocalTime();
        }

        public static uint ReadUInt32(byte[] data, int offset)
        {
            // Callers must make sure four bytes remain; both callers test the data length first.
            return (uint)((data[offset] << 24) | (data[offset + 1] << 16) | (data[offset + 2] << 8) | data[offset + 3]);
        }

        public void Send(LogAccessRequestType request, LogIdentity identity, uint a = 0, uint b = 0, uint c = 0, ushort count = 0)
        {
            var body = new byte[20];
            Put(body, 0, 2, this.objectId);
            Put(body, 2, 2, (ushort)request);
            Put(body, 4, 2, (ushort)identity);
            // What a, b and c mean depends on the request: for a read by index, a is the start
            // index; for a read by time, they are the start time, the end time and the resume
            // index.
            Put(body, 6, 4, a);
            Put(body, 10, 4, b);
            Put(body, 14, 4, c);
            Put(body, 18, 2, count);
            this.core.Send(new OutgoingMessage(EnvtMessageType.LogAccessRequest, body));
        }

        public void Dispose()
        {
            if (this.core.PlfInterface != null)
            {
                this.core.PlfInterface.MessageReceived -= this.OnMessageReceived;
            }
        }

        private static void Put(byte[] data, int offset, int size, long value)
        {
            // Writes the low size bytes, last byte first: 0x1234 with size 2 gives 0x12 then 0x34,
            // and any higher bytes are dropped.
            for (int i = size - 1; i >= 0; i--)
            {
                data[offset + i] = (byte)(value & 0xFF);
                value >>= 8;
            }
        }

        private void OnMessageReceived(object sender, MessageReceivedEventArgs e)
        {
            byte[] body = e?.Message?.MessageBytes;
            if (e?.Message == null || e.Message.MessageType != EnvtMessageType.LogAccessResponse || body == null || body.Length < 8)
            {
                return;
            }

            // Answers for another object id are dropped, so accesses on different loggers do not
            // see each other's answers.
            if (((body[0] << 8) | body[1]) != this.objectId)
            {
                return;
            }

            // The 8-byte header is stripped; an answer of exactly 8 bytes gives empty data.
            var data = new byte[body.Length - 8];
            Array.Copy(body, 8, data, 0, data.Length);
            this.Answers.Add(new Answer(
                (LogAccessRequestType)((body[2] << 8) | body[3]),
                (LogAccessResponseCodeType)((body[4] << 8) | body[5]),
                (LogIdentity)((body[6] << 8) | body[7]),
                data));
        }

        /// <summary>One answer of the device.</summary>
        internal sealed class Answer
        {
            public Answer(LogAccessRequestType request, LogAccessResponseCodeType code, LogIdentity identity, byte[] data)
            {
                this.Request = request;
                this.Code = code;
                this.Identity = identity;
                this.Data = data;
            }

            public LogAccessRequestType Request { get; }

            public LogAccessResponseCodeType Code { get; }

            public LogIdentity Identity { get; }

            public byte[] Data { get; }
        }
    }
}
