/*
 * Asks a device, one log at a time, how many records each log holds and the times of its first and
 * last records. A single LogAccess serves the whole list. For each log one occupancy request is
 * sent, and answers are taken until the matching one arrives or 5 s pass. The list is built
 * completely, so the exchange ends before the method returns.
 */
namespace Selronex.Toolkit.Plf.Services
{
    using System;
    using System.Collections.Generic;
    using Selronex.Toolkit.Common.Enumerations;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.Comms;
    using Selronex.Toolkit.Plf.CommsCore;

    /// <summary>
    /// Asks a device how full its logs are: the number of records and the first and last times.
    /// </summary>
    public class LogOccupancyService
    {
        private static readonly TimeSpan AnswerTimeout = TimeSpan.FromSeconds(5);

        private readonly AbstractCommsCore core;
        private readonly ushort objectId;
        private readonly int blockSize;
        private readonly ILoggingService loggingService;

        /// <param name="objectId">The parameter id (with offset) of the device's data logger.</param>
        public LogOccupancyService(AbstractCommsCore core, ushort objectId, int blockSize, ILoggingService loggingService)
        {
            this.core = core ?? throw new ArgumentNullException(nameof(core));
            this.objectId = objectId;
            // Sent as the request's 16-bit count without clamping, so 70000 goes out as 4464.
            this.blockSize = blockSize;
            this.loggingService = loggingService;
        }

        /// <summary>Gets the occupancy of each log the device reports; logs that it does not have are left out.</summary>
        public IEnumerable<LogOccupancyResult> GetLogOccupancy(IEnumerable<LogIdentity> logs)
        {
            var results = new List<LogOccupancyResult>();
            using (var access = new LogAccess(this.core, this.objectId))
            {
                foreach (LogIdentity identity in logs)
                {
                    access.Send(LogAccessRequestType.ReadLogOccupancy, identity, count: (ushort)this.blockSize);
                    LogAccess.Answer answer;
                    // Each take waits a fresh 5 s; answers to other requests or logs, such as a
                    // late answer for an earlier log, are skipped.
                    while (access.Answers.TryTake(out answer, AnswerTimeout))
                    {
                        if (answer.Request != LogAccessRequestType.ReadLogOccupancy || answer.Identity != identity)
                        {
                            continue;
                        }

                        // Data is the record count and the first and last times in seconds, four
                        // bytes each; other codes or shorter data add no result, so the log is
                        // left out.
                        if (answer.Code == LogAccessResponseCodeType.Successful && answer.Data.Length >= 12)
                        {
                            results.Add(new LogOccupancyResult(
                                identity,
                                LogAccess.ReadUInt32(answer.Data, 0),
                                LogAccess.FromSeconds(LogAccess.ReadUInt32(answer.Data, 4)),
                                LogAccess.FromSeconds(LogAccess.ReadUInt32(answer.Data, 8)),
                                this.objectId));
                        }

                        // The matching answer ends the wait for this log whether or not it gave a
                        // result.
                        break;
                    }

                    // A failed take sets answer to null, so this holds only when no matching
                    // answer came in time; the log is then left out.
                    if (answer == null)
                    {
                        this.loggingService?.WarnFormatted("{0}: no log occupancy answer for {1}", this.core.Name, identity);
                    }
                }
            }

            return results;
        }
    }

    /// <summary>The occupancy of one device log.</summary>
    public class LogOccupancyResult
    {
        public LogOccupancyResult(LogIdentity logIdentity, ulong recordCount, DateTime startDate, DateTime endDate, ushort objectId)
        {
            this.LogIdentity = logIdentity;
            this.RecordCount = recordCount;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.ObjectId = objectId;
        }

        public LogIdentity LogIdentity { get; }

        public ulong RecordCount { get; }

        public DateTime StartDate { get; }

        public DateTime EndDate { get; }

        public ushort ObjectId { get; }
    }
}
