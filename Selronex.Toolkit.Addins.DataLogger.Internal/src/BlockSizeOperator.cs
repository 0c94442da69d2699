/*
 * Works through a queue of devices, writing a requested block count into a configuration message
 * for each, then polls each device to learn whether block count is in use. AdjustSize filters the
 * input and starts the first write. Each write ends on whichever comes first: the writer's Passed
 * event, its Failed event, or a 5-second timer. Every one of these calls MoveNext, which detaches
 * the handlers and starts the next device. When the queue is empty, QueryBlockModeStatus sets
 * BlockCount on every queued device and raises Completed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.Services;
using Timer = System.Timers.Timer;

namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    public class BlockSizeOperator
    {
        /// <summary>
        /// Devices whose type id is below this value are not queued and get BlockCount false; the
        /// same number is also the configuration id polled and matched in QueryBlockModeStatus.
        /// </summary>
        private const int SupportedBlockModeGenerationLimit = 17;
        private readonly ILoggingService loggingService;
        /// <summary>
        /// A single-shot 5-second guard per device: if the writer raises neither Passed nor Failed
        /// in time, Elapsed moves the queue on anyway.
        /// </summary>
        private readonly Timer cleanUpTimer = new Timer();
        /// <summary>
        /// The configuration id used to build the message whose first field receives the block
        /// count.
        /// </summary>
        private const int ConfigLoggerBlockCount = 197;

        private readonly Queue<IBlockResettable> deviceQueue = new Queue<IBlockResettable>();
        /// <summary>
        /// AdjustSize always overwrites this, so a call that leaves blockSize out writes 0 rather
        /// than 1.
        /// </summary>
        private int blockCount = 1;
        private ConfigWriter cResetWriter = null;
        private string currentDeviceName;
        private IBlockResettable deviceToConfigure;
        /// <summary>
        /// Holds the queued devices after the queue has drained, so QueryBlockModeStatus can read
        /// their state back.
        /// </summary>
        private List<IBlockResettable> devices = new List<IBlockResettable>();

        public event EventHandler<EventArgs> Completed = (s, e) => { };

        public BlockSizeOperator(ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }

            this.loggingService = loggingService;
        }

        /// <summary>
        /// A null argument raises Completed at once. Null entries are dropped. Control returns once
        /// the first write has started. If no write starts, it returns only after the whole status
        /// query, which can block.
        /// </summary>
        public void AdjustSize(IEnumerable<IBlockResettable> devices, int blockSize = 0)
        {
            if (devices == null)
            {
                OnCompleted();
                return;
            }

            blockCount = blockSize;

            foreach (var d in devices)
            {
                if (d != null)
                {
                    if (d.DeviceTypeID < SupportedBlockModeGenerationLimit)
                    {
                        d.BlockCount = false;
                        continue;
                    }

                    this.deviceQueue.Enqueue(d);
                    this.devices.Add(d);
                }
            }

            this.cleanUpTimer.Interval = 5000;
            this.cleanUpTimer.AutoReset = false;
            this.cleanUpTimer.Elapsed += this.CleanUpTimerElapsed;
            this.AdjustNext();
        }

        /// <summary>
        /// Each device gets one write attempt. A device with no message fields, no comms core, or a
        /// core whose name contains "lon" in any case is skipped through MoveNext, which calls back
        /// into this method. An empty queue ends the write phase.
        /// </summary>
        private void AdjustNext()
        {
            if (!this.deviceQueue.Any())
            {
                this.QueryBlockModeStatus();
                return;
            }

            this.deviceToConfigure = this.deviceQueue.Dequeue();
            this.currentDeviceName = this.deviceToConfigure.Device.Name;
            var config = new Selronex.Toolkit.Plf.MessageParser.ConfigurationMessage(this.deviceToConfigure.DeviceTypeID, Convert.ToInt32(this.deviceToConfigure.IDWithOffset), ConfigLoggerBlockCount, (Dictionary<string, string>)null, this.loggingService);

            if (config.Fields == null)
            {
                this.MoveNext();
                return;
            }

            var core = CommsCores.GetCoreForDevice(this.deviceToConfigure.Device) ?? CommsCores.GetCoreForDevice(this.deviceToConfigure.Device);

            if (core == null || core.Name.ToLower().Contains("lon"))
            {
                this.MoveNext();
                return;
            }

            ((MessageField)config.Fields[0]).Value = this.blockCount;
            this.cResetWriter = new ConfigWriter();
            this.cResetWriter.Passed += this.ConfigWriterFinished;
            this.cResetWriter.Failed += this.ConfigWriterFailed;
            this.cResetWriter.WriteConfig(core, config);
            // The timer is started for each device, so a writer that never reports still leads to
            // MoveNext.
            this.cleanUpTimer.Start();
        }

        /// <summary>
        /// No SynchronizingObject is set, so Elapsed runs on a thread-pool thread, and the next
        /// device is started from that thread.
        /// </summary>
        private void CleanUpTimerElapsed(object sender, ElapsedEventArgs e)
        {
            this.loggingService.DebugFormatted("ClenaupTimer Elapsed - setting blocksize for Device: {0}", this.currentDeviceName ?? string.Empty);
            this.MoveNext();
        }

        private void ConfigWriterFailed(object sender, EventArgs e)
        {
            this.loggingService.DebugFormatted("Failed to set blocksize for Device: {0}", this.currentDeviceName ?? string.Empty);
            this.MoveNext();
        }

        private void ConfigWriterFinished(object sender, EventArgs e)
        {
            this.loggingService.DebugFormatted("ConfigWriterFinished - Set blocksize for Device: {0}", this.currentDeviceName ?? string.Empty);
            this.MoveNext();
        }

        /// <summary>
        /// Success, failure and timeout all end here. Stopping the timer and detaching this
        /// writer's handlers before going on keeps a late event from the finished device from
        /// moving the queue again.
        /// </summary>
        private void MoveNext()
        {
            this.cleanUpTimer.Stop();

            if (this.cResetWriter != null)
            {
                this.cResetWriter.Passed -= this.ConfigWriterFinished;
                this.cResetWriter.Failed -= this.ConfigWriterFailed;
            }

            this.AdjustNext();
        }

        /// <summary>
        /// Polls each device in turn, blocking up to 10 seconds per device for a reply that matches
        /// both parameter id and configuration id. BlockCount becomes true only when the reply has
        /// a field named "block count in use" (case and outer spaces ignored) holding true. A null
        /// reply, missing fields, no core or a "lon" core all give false.
        /// </summary>
        private void QueryBlockModeStatus()
        {
            foreach (var d in this.devices)
            {
                var core = CommsCores.GetCoreForDevice(d.Device) ?? CommsCores.GetCoreForDevice(d.Device);
                if (core == null || core.Name.ToLower().Contains("lon"))
                {
                    d.BlockCount = false;
                    continue;
                }

                var paramId = Convert.ToUInt16(d.IDWithOffset);
                core.PollForConfiguration(paramId, SupportedBlockModeGenerationLimit);

                Predicate<ConfigurationMessage> match = c => c != null && c.ParameterIdWithOffset == paramId
                                                          && c.ConfigurationId == SupportedBlockModeGenerationLimit;
                var response = core.DeviceIdentifier.AwaitableConfiguration(match, TimeSpan.FromSeconds(10), null);

                if (response != null && response.Fields != null)
                {
                    var blockModeInUse = response.Fields.FirstOrDefault(f => f.Name.ToLower().Trim() == "block count in use");
                    if (blockModeInUse != null && blockModeInUse.HasValue<bool>() && blockModeInUse.Value == true)
                    {
                        d.BlockCount = true;
                        continue;
                    }

                    d.BlockCount = false;
                    continue;
                }

                d.BlockCount = false;
            }

            this.OnCompleted();
        }

        /// <summary>
        /// Also reached straight from AdjustSize on null input. Removing the Elapsed handler means
        /// a later AdjustSize, which adds it again, does not end up with two handlers.
        /// </summary>
        protected virtual void OnCompleted()
        {
            this.cleanUpTimer.Stop();

            if (this.cResetWriter != null)
            {
                this.cResetWriter.Passed -= this.ConfigWriterFinished;
                this.cResetWriter.Failed -= this.ConfigWriterFailed;
            }

            this.cleanUpTimer.Elapsed -= CleanUpTimerElapsed;
            this.Completed?.Invoke(this, EventArgs.Empty);
        }
    }
}
