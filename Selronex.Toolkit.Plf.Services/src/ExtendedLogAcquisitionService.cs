/*
 * Reads one device log into a queue by repeated block requests over a LogAccess that stays open
 * for the whole acquisition. Acquire runs on the caller's thread: it checks the token, sends a
 * request for up to blockSize records from the current index, and lets ReadBlock take the answers.
 * ReadBlock enqueues each record, moves the index past it and raises AcquisitionProgress. A
 * BlockLast code starts the next block; an end code, 5 s of silence, any other code or an
 * exception ends the read, and Finish stores the status and raises AcquisitionCompleted.
 */
namespace Selronex.Toolkit.Plf.Services
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;
    using Selronex.Toolkit.Common.Enumerations;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.Comms;
    using Selronex.Toolkit.Plf.CommsCore;

    /// <summary>
    /// Reads the records of one device log, a block at a time, into <see cref="LogAccessResponses"/>:
    /// all of it, from a record index, or those of a time range.
    /// </summary>
    public class ExtendedLogAcquisitionService
    {
        private static readonly TimeSpan AnswerTimeout = TimeSpan.FromSeconds(5);

        private readonly ushort objectId;
        private readonly AbstractCommsCore core;
        private readonly CancellationToken token;
        private readonly ILoggingService loggingService;
        private readonly int blockSize;
        /// <summary>
        /// Counts the records this instance has enqueued; both events report it.
        /// </summary>
        private ulong acquired;

        public ExtendedLogAcquisitionService(ushort objectId, AbstractCommsCore core, CancellationToken token, ILoggingService loggingService, int blockSize)
        {
            this.objectId = objectId;
            this.core = core ?? throw new ArgumentNullException(nameof(core));
            this.token = token;
            this.loggingService = loggingService;
            // Clamped to 1..65535 because it is sent as a 16-bit count: 0 becomes 1 and 70000
            // becomes 65535.
            this.blockSize = blockSize < 1 ? 1 : Math.Min(blockSize, ushort.MaxValue);
        }

        public event EventHandler<AcquisitionProgressEventArgs> AcquisitionProgress;

        public event EventHandler<AcquisitionCompletedEventArgs> AcquisitionCompleted;

        /// <summary>Gets the entries read and not yet taken, oldest first.</summary>
        public ConcurrentQueue<EnvtLogAccessResponse> LogAccessResponses { get; } = new ConcurrentQueue<EnvtLogAccessResponse>();

        public LogAcquisitionStatus Status { get; private set; } = LogAcquisitionStatus.Waiting;

        /// <summary>
        /// Only Waiting and Acquiring count as unfinished.
        /// </summary>
        public bool IsAcquisitionFinished => this.Status == LogAcquisitionStatus.Acquired
            || this.Status == LogAcquisitionStatus.Cancelled || this.Status == LogAcquisitionStatus.Error;

        /// <summary>Reads the whole log.</summary>
        public void AcquireLog(LogIdentity identity)
        {
            this.Acquire(identity, LogAccessRequestType.ReadLogByIndex, 0, 0, 0);
        }

        /// <summary>Reads the log from a record index (the records before it are skipped).</summary>
        public void AcquireLog(LogIdentity identity, ulong firstIndex)
        {
            this.Acquire(identity, LogAccessRequestType.ReadLogByIndex, firstIndex, 0, 0);
        }

        /// <summary>Reads the records logged from a time on.</summary>
        public void AcquireLog(LogIdentity identity, DateTime from)
        {
            // uint.MaxValue as the end leaves the range open.
            this.Acquire(identity, LogAccessRequestType.ReadLogByTime, 0, LogAccess.ToSeconds(from), uint.MaxValue);
        }

        /// <summary>Reads the records logged between two times.</summary>
        public void AcquireLog(LogIdentity identity, DateTime from, DateTime to)
        {
            this.Acquire(identity, LogAccessRequestType.ReadLogByTime, 0, LogAccess.ToSeconds(from), LogAccess.ToSeconds(to));
        }

        private void Acquire(LogIdentity identity, LogAccessRequestType request, ulong firstIndex, uint from, uint to)
        {
            this.Status = LogAcquisitionStatus.Acquiring;
            // Requests carry a 32-bit index, so a larger first index is capped: 5,000,000,000
            // becomes 4294967295.
            uint index = firstIndex > uint.MaxValue ? uint.MaxValue : (uint)firstIndex;
            try
            {
                // Opening the access subscribes to answers before the first request is sent;
                // disposing it on any exit unsubscribes.
                using (var access = new LogAccess(this.core, this.objectId))
                {
                    while (true)
                    {
                        // Cancellation is checked only between blocks; a cancel while waiting for
                        // an answer makes TryTake throw, and the catch below reports that as
                        // Error.
                        if (this.token.IsCancellationRequested)
                        {
                            this.Finish(LogAcquisitionStatus.Cancelled);
                            return;
                        }

                        if (request == LogAccessRequestType.ReadLogByIndex)
                        {
                            // For a read by index the first argument is the start index; for a
                            // read by time the first two are the range and the third is the index
                            // to resume from, 0 for the first block.
                            access.Send(request, identity, index, 0, 0, (ushort)this.blockSize);
                        }
                        else
                        {
                            access.Send(request, identity, from, to, index, (ushort)this.blockSize);
                        }

                        LogAcquisitionStatus? end = this.ReadBlock(access, request, identity, ref index);
                        if (end != null)
                        {
                            this.Finish(end.Value);
                            return;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any exception, including a cancelled wait, is logged and ends as Error.
                this.loggingService?.LogError(exception);
                this.Finish(LogAcquisitionStatus.Error);
            }
        }

        /// <summary>Takes the answers to one block request; returns the final status once the log ends, or null for more.</summary>
        private LogAcquisitionStatus? ReadBlock(LogAccess access, LogAccessRequestType request, LogIdentity identity, ref uint index)
        {
            while (true)
            {
                LogAccess.Answer answer;
                // Each take waits a fresh 5 s, so unrelated answers extend the total wait; a
                // silent device ends the read as Error.
                if (!access.Answers.TryTake(out answer, (int)AnswerTimeout.TotalMilliseconds, this.token))
                {
                    this.loggingService?.WarnFormatted("{0}: no answer to the log read of {1}", this.core.Name, identity);
                    return LogAcquisitionStatus.Error;
                }

                // Answers to other requests or other logs on the same object id are skipped.
                if (answer.Request != request || answer.Identity != identity)
                {
                    continue;
                }

                switch (answer.Code)
                {
                    case LogAccessResponseCodeType.Successful:
                        // Record data is a 4-byte record index, a 2-byte entry type and the entry
                        // bytes; shorter data is ignored and the block goes on.
                        if (answer.Data.Length >= 6)
                        {
                            // Example: record index 41 makes the next block start at 42, and 10
                            // bytes of data give a 4-byte entry.
                            index = LogAccess.ReadUInt32(answer.Data, 0) + 1;
                            var entry = new byte[answer.Data.Length - 6];
                            Array.Copy(answer.Data, 6, entry, 0, entry.Length);
                            this.LogAccessResponses.Enqueue(new EnvtLogAccessResponse((EnvtMessageType)((answer.Data[4] << 8) | answer.Data[5]), entry, identity));
                            this.acquired++;
                            this.AcquisitionProgress?.Invoke(this, new AcquisitionProgressEventArgs(this.acquired));
                        }

                        break;
                    case LogAccessResponseCodeType.BlockLast:
                        // The block is done but the log may hold more, so Acquire sends the next
                        // request from the updated index.
                        return null;
                    case LogAccessResponseCodeType.IndexLast:
                    case LogAccessResponseCodeType.IndexTooHigh:
                    case LogAccessResponseCodeType.NotPresent:
                        // All three end the read as Acquired, the same as a complete read.
                        return LogAcquisitionStatus.Acquired;
                    default:
                        return LogAcquisitionStatus.Error;
                }
            }
        }

        private void Finish(LogAcquisitionStatus status)
        {
            // The status is set before the event, so handlers already see IsAcquisitionFinished.
            this.Status = status;
            this.AcquisitionCompleted?.Invoke(this, new AcquisitionCompletedEventArgs(status, this.acquired));
        }
    }

    /// <summary>How many records an acquisition has read so far.</summary>
    public class AcquisitionProgressEventArgs : EventArgs
    {
        public AcquisitionProgressEventArgs(ulong acquired)
        {
            this.Acquired = acquired;
        }

        public ulong Acquired { get; }
    }

    /// <summary>How an acquisition ended and how many records it read.</summary>
    public class AcquisitionCompletedEventArgs : EventArgs
    {
        public AcquisitionCompletedEventArgs(LogAcquisitionStatus status, ulong acquired)
        {
            this.Status = status;
            this.Acquired = acquired;
        }

        public LogAcquisitionStatus Status { get; }

        public ulong Acquired { get; }
    }
}
