/*
 * Writes one configuration to a device on a background thread and checks it by polling it back, as
 * a state machine in Run that moves through WriteStep values. WriteConfig resets the shared
 * counters and starts the thread. Run then sends the configuration, awaits a matching reply and
 * compares it; on a missing or differing reply it sends again until the repeat limit or the time
 * limit is reached. Progress, Passed and Failed are raised from that thread, and Dispose only sets
 * a flag that Run reads.
 */
using System;
using System.Threading;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// The writing half: sends the configuration, polls it back and compares; a reply that does not
    /// come or does not match is written again, up to WRITE_REPEATS times, before the writer fails.
    /// </summary>
    public partial class ConfigWriter
    {
        /// <summary>
        /// Volatile because it is set on the caller's thread and read on the writer thread.
        /// </summary>
        private volatile bool aborted;

        public ConfigWriter()
        {
            this.loggingService = LoggingService.Instance;
            this.pollTimeOut = TimeSpan.FromSeconds(2);
            // The overall time limit grows with the repeat count, three seconds per allowed write,
            // counted from exportTime.
            this.writeTimeOut = TimeSpan.FromSeconds(WRITE_REPEATS * 3);
            this.result = SlowResult.NotStarted;
        }

        /// <summary>
        /// Writes a configuration to its device on a core, then reads it back to verify it. Raises
        /// Progress on each step, then Passed or Failed (on the writer's own thread).
        /// </summary>
        public void WriteConfig(AbstractCommsCore core, ConfigurationMessage config)
        {
            this.commsCore = core;
            this.ConfigToWrite = config;
            this.configToRepeat = config;
            this.currentStep = 0;
            this.restarts = 0;
            this.dataMismatchCount = 0;
            this.exportTime = DateTime.Now;
            this.result = SlowResult.StillWorking;
            this.writeStep = WriteStep.Begin;
            this.thread = new Thread(this.Run) { IsBackground = true, Name = "Config writer" };
            this.thread.Start();
        }

        /// <summary>Stops writing; the writer then fails.</summary>
        public void Dispose()
        {
            this.aborted = true;
        }

        private void Run()
        {
            while (true)
            {
                // The flag is read only here, so a step already under way finishes before the
                // abort takes effect.
                if (this.aborted)
                {
                    this.writeStep = WriteStep.Abort;
                }

                switch (this.writeStep)
                {
                    case WriteStep.Begin:
                    case WriteStep.SendConfig:
                        this.commsCore.SendConfiguration(this.configToRepeat);
                        this.Step();
                        this.writeStep = WriteStep.AwaitReply;
                        break;

                    case WriteStep.AwaitReply:
                        ConfigurationMessage written = this.configToRepeat;
                        // The reply must match both the parameter id with offset and the
                        // configuration id, and the callback polls the device for it. A null
                        // result counts as no reply in CheckReply.
                        this.configRefresh = this.commsCore.DeviceIdentifier.AwaitableConfiguration(
                            c => c.ParameterIdWithOffset == written.ParameterIdWithOffset && c.ConfigurationId == written.ConfigurationId,
                            this.pollTimeOut,
                            () => this.commsCore.PollForConfiguration((ushort)written.ParameterIdWithOffset, written.ConfigurationId));
                        this.Step();
                        this.writeStep = WriteStep.CheckReply;
                        break;

                    case WriteStep.CheckReply:
                        if (this.configRefresh != null && this.configRefresh.Equals(this.configToRepeat))
                        {
                            this.writeStep = WriteStep.Complete;
                        }
                        else
                        {
                            // A null reply is not counted as a mismatch; only a reply that arrived
                            // and differs is counted and logged.
                            if (this.configRefresh != null)
                            {
                                this.dataMismatchCount++;
                                this.loggingService?.WarnFormatted("Configuration read back differs: wrote {0}, read {1}", this.configToRepeat, this.configRefresh);
                            }

                            this.writeStep = WriteStep.Retry;
                        }

                        break;

                    case WriteStep.Retry:
                        this.restarts++;
                        // The configuration is sent at most WRITE_REPEATS times: with a limit of
                        // 3, restarts reaching 1 and 2 send again and reaching 3 fails. Passing
                        // writeTimeOut also fails, even with repeats left.
                        this.writeStep = this.restarts < WRITE_REPEATS && DateTime.Now - this.exportTime < this.writeTimeOut ? WriteStep.SendConfig : WriteStep.Fail;
                        break;

                    case WriteStep.Complete:
                        this.Step();
                        this.result = SlowResult.Pass;
                        this.Passed?.Invoke(this, EventArgs.Empty);
                        return;

                    case WriteStep.Fail:
                    // Abort shares the failure path, so a cancelled write raises Failed, not a
                    // separate event.
                    case WriteStep.Abort:
                        this.result = SlowResult.Fail;
                        this.loggingService?.WarnFormatted("Configuration {0} not written ({1} mismatches)", this.configToRepeat, this.dataMismatchCount);
                        this.Failed?.Invoke(this, EventArgs.Empty);
                        return;

                    default:
                        this.writeStep = WriteStep.Fail;
                        break;
                }
            }
        }

        private void Step()
        {
            // Clamped so progress never passes MaxSteps. A write that matches first time uses
            // three steps (send, await, complete), and each retry adds two more.
            this.currentStep = Math.Min(this.currentStep + 1, MaxSteps);
            this.Progress?.Invoke(this, new ProgressEventArgs(this.currentStep));
        }
    }
}
