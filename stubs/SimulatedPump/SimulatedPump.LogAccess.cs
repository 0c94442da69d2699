// The simulated pump's internal data logger (stand-in part): a standard log of parameter records
// and a session record, its status and block count configurations, and the log access answers
// (occupancy, read by index, read by time) in the layout Plf.Services' LogAccess reads.
namespace Selronex.Toolkit.SimulatedPump
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Selronex.Toolkit.Plf.Comms;

    public sealed partial class SimulatedPump
    {
        /// <summary>The number of parameter records in the pump's standard log.</summary>
        public const int LoggedRecords = 120;

        /// <summary>The identity of the standard log (LogIdentity.Standard).</summary>
        private const int StandardLog = 0;

        private static readonly int[] LoggedParameters = { 10, 11, 14 };

        private List<LogEntry> log;

        private List<LogEntry> Log
        {
            get
            {
                lock (this.tableLock)
                {
                    return this.log ?? (this.log = BuildLog(DateTime.UtcNow));
                }
            }
        }

        private static byte[] DataLoggerStatus()
        {
            var data = new byte[6];
            Put(data, 0, 2, 1);
            Put(data, 2, 2, LoggedRecords);
            data[4] = 0;
            data[5] = 1;
            return data;
        }

        /// <summary>Records one parameter value a minute, the newest a minute ago, then one session record.</summary>
        private static List<LogEntry> BuildLog(DateTime now)
        {
            var entries = new List<LogEntry>();
            for (int i = 0; i < LoggedRecords; i++)
            {
                DateTime time = now.AddMinutes(i - LoggedRecords);
                int parameterId = LoggedParameters[i % LoggedParameters.Length];
                var entry = new byte[24];
                Put(entry, 0, 2, BaseParameterId + parameterId);
                Put(entry, 3, 4, (long)(time - Epoch).TotalSeconds);
                Put(entry, 7, 2, 1000 + i);
                entries.Add(new LogEntry(time, EnvtMessageType.Logged_ParameterStream, entry));
            }

            var session = new byte[45];
            Put(session, 0, 2, (int)SessionDataType.ClientName);
            Array.Copy(Text("SIM-CLIENT", 16), 0, session, 2, 16);
            entries.Add(new LogEntry(now.AddSeconds(-30), EnvtMessageType.Logged_SessionData, session));
            return entries;
        }

        /// <summary>A block count written to the data logger turns its block mode on (more than one) or off.</summary>
        private void TookConfiguration(int parameterId, int configId, byte[] data)
        {
            byte[] status;
            if (parameterId == 10 && configId == 197 && this.configurations.TryGetValue(Tuple.Create(10, 17), out status))
            {
                status[4] = (byte)(Number(data, 0, 2) > 1 ? 1 : 0);
            }
        }

        private void AnswerLogAccess(Stream stream, byte[] body)
        {
            if (body.Length < 20)
            {
                return;
            }

            int objectId = Number(body, 0, 2);
            var request = (LogAccessRequestType)Number(body, 2, 2);
            int identity = Number(body, 4, 2);
            uint a = (uint)Number(body, 6, 4);
            uint b = (uint)Number(body, 10, 4);
            uint c = (uint)Number(body, 14, 4);
            int count = Math.Max(1, Number(body, 18, 2));
            List<LogEntry> entries = this.Log;

            if (identity != StandardLog)
            {
                SendLogAnswer(stream, objectId, request, LogAccessResponseCodeType.NotPresent, identity, new byte[0]);
                return;
            }

            switch (request)
            {
                case LogAccessRequestType.ReadLogOccupancy:
                    var occupancy = new byte[12];
                    Put(occupancy, 0, 4, entries.Count);
                    Put(occupancy, 4, 4, (long)(entries[0].Time - Epoch).TotalSeconds);
                    Put(occupancy, 8, 4, (long)(entries[entries.Count - 1].Time - Epoch).TotalSeconds);
                    SendLogAnswer(stream, objectId, request, LogAccessResponseCodeType.Successful, identity, occupancy);
                    break;

                case LogAccessRequestType.ReadLogByIndex:
                case LogAccessRequestType.ReadLogByTime:
                    uint first = request == LogAccessRequestType.ReadLogByIndex ? a : c;
                    int sent = 0;
                    int index = (int)Math.Min(first, (uint)entries.Count);
                    for (; index < entries.Count && sent < count; index++)
                    {
                        long seconds = (long)(entries[index].Time - Epoch).TotalSeconds;
                        if (request == LogAccessRequestType.ReadLogByTime && (seconds < a || seconds > b))
                        {
                            continue;
                        }

                        var data = new byte[6 + entries[index].Data.Length];
                        Put(data, 0, 4, index);
                        Put(data, 4, 2, (int)entries[index].Type);
                        Array.Copy(entries[index].Data, 0, data, 6, entries[index].Data.Length);
                        SendLogAnswer(stream, objectId, request, LogAccessResponseCodeType.Successful, identity, data);
                        sent++;
                    }

                    SendLogAnswer(stream, objectId, request, index >= entries.Count ? LogAccessResponseCodeType.IndexLast : LogAccessResponseCodeType.BlockLast, identity, new byte[0]);
                    break;

                default:
                    SendLogAnswer(stream, objectId, request, LogAccessResponseCodeType.Unknown, identity, new byte[0]);
                    break;
            }
        }

        private static void SendLogAnswer(Stream stream, int objectId, LogAccessRequestType request, LogAccessResponseCodeType code, int identity, byte[] data)
        {
            var body = new byte[8 + data.Length];
            Put(body, 0, 2, objectId);
            Put(body, 2, 2, (int)request);
            Put(body, 4, 2, (int)code);
            Put(body, 6, 2, identity);
            Array.Copy(data, 0, body, 8, data.Length);
            Send(stream, EnvtMessageType.LogAccessResponse, body);
        }

        private sealed class LogEntry
        {
            public LogEntry(DateTime time, EnvtMessageType type, byte[] data)
            {
                this.Time = time;
                this.Type = type;
                this.Data = data;
            }

            public DateTime Time { get; }

            public EnvtMessageType Type { get; }

            public byte[] Data { get; }
        }
    }
}
