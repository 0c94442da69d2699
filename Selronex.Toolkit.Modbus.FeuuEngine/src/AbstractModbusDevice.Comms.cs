namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// The comms of a device: <see cref="Process"/>, run by the controller's timer, sends the
    /// request of the current Query (or Flash) state; the reply, raised by the ModbusMaster on its
    /// own thread, ends the matching Wait state. Identification reads the four ID strings
    /// (software, bootloader, module, processor board) as input registers and repeats every
    /// <see cref="pollSeconds"/>. A flash upgrade writes, per file, a start command to the run
    /// control register (BoceReserved, file number, length high and low word), the file as file
    /// records of <see cref="RecordLength"/> bytes, reads them back where
    /// <see cref="VerifyFlashUpgrade"/> asks for it, and ends with 0 written to the run control
    /// register.
    /// </summary>
    public abstract partial class AbstractModbusDevice
    {
        private readonly object sync = new object();
        private readonly List<Action> raised = new List<Action>();
        private ModbusMaster attachedModbus;
        private bool identified;
        private bool flashInitReported;
        private string lastFailure;
        private ushort[] replyRegisters;

        protected AbstractModbusDevice()
        {
            this._log = LoggingService.Instance;
            this.myState = States.QueryId;
            this.replyState = ReplyState.OK;
            this.commsLossSeconds = 10;
            this.recordLength = 64;
            this.lastPoll = DateTime.MinValue;
            this.lastIncoming = DateTime.Now;
        }

        /// <summary>
        /// Starts sending a software file to the device. FlashInitStart fires at once; the
        /// controller's timer (<see cref="Process"/>) then drives the upload, which raises
        /// FlashInitComplete, FlashProgress for every record and FlashCompleted.
        /// </summary>
        public virtual void FlashUpgrade(SoftwareFileInfo fileInfo, FlashInverter flashType = FlashInverter.None)
        {
            lock (this.sync)
            {
                this.FileInfo = fileInfo;
                this.fileProgram = fileInfo.Data ?? File.ReadAllBytes(fileInfo.Path);
                this.FileType = fileInfo.Type;
                this.FileTypeID = fileInfo.FileTypeID;
                this.FileModule = fileInfo.Module;
                this.FileSoftware = fileInfo.Software;
                this.flashInitReported = false;
                this.replyState = ReplyState.OK;
                this.LockForMoveToFlashMode = true;
                this.myState = States.FlashStart;
                this._log.Info("Flash upgrade of " + this.Name + " at " + this.SlaveAddress + ": " + this.fileProgram.Length + " bytes, " + flashType);
            }

            this.FlashInitStart?.Invoke(this, new PassFailEventArgs("FlashInitStart", true, null));
        }

        /// <summary>
        /// Stops listening to the ModbusMaster and closes its serial port.
        /// </summary>
        public void CloseModbusInterface()
        {
            lock (this.sync)
            {
                this.Detach();
                if (this.myModbus != null && this.myModbus.RS232Port.IsOpen)
                {
                    this.myModbus.RS232Port.Close();
                }
            }

            this.Cancelled?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// One step of the device's comms, run by the controller's timer: sends the request of
        /// the current state once the reply to the last one is in and the master is free.
        /// </summary>
        public void Process()
        {
            lock (this.sync)
            {
                if (this.myModbus == null)
                {
                    return;
                }

                this.Attach();
                this.CheckComms();
                if (this.replyState == ReplyState.Waiting || this.myModbus.IsBusy)
                {
                    return;
                }

                switch (this.myState)
                {
                    case States.QueryId:
                        if ((DateTime.Now - this.lastPoll).TotalSeconds >= pollSeconds)
                        {
                            this.lastPoll = DateTime.Now;
                            this.QueryIdString(this.IdRegister, States.WaitQueryId);
                        }

                        break;
                    case States.OueryBootLoader:
                        this.QueryIdString(this.IdBootLoader, States.WaitOueryBootLoader);
                        break;
                    case States.QueryModule:
                        this.QueryIdString(this.IdModule, States.WaitQueryModule);
                        break;
                    case States.OueryProcessorBoard:
                        this.QueryIdString(this.IdProcessorBoard, States.WaitOueryProcessorBoard);
                        break;
                    case States.FlashStart:
                        this.State_FlashStart();
                        break;
                    case States.FlashUpload:
                        this.State_FlashUpload();
                        break;
                    case States.FlashFinish:
                        this.State_FlashFinish();
                        break;
                }
            }

            this.RaiseQueued();
        }

        /// <summary>
        /// Gets the error text of the last request that failed (slave exception, CRC or no reply).
        /// </summary>
        protected string LastFailure
        {
            get { return this.lastFailure; }
        }

        #region Flash steps shared by the devices

        /// <summary>
        /// Sends the start command for one file: BoceReserved, file number and length to the run control register.
        /// </summary>
        protected void SendFlashStart(ushort fileNumber, byte[] data)
        {
            this.replyState = ReplyState.Waiting;
            this.myModbus.WriteHoldingRegisters(true, this.SlaveAddress, this.RunControlRegister,
                new[] { this.BoceReserved, fileNumber, (ushort)(data.Length >> 16), (ushort)data.Length });
        }

        /// <summary>
        /// Reports the end of flash initialisation (once per upgrade) and moves on to the upload.
        /// </summary>
        protected void FlashStarted()
        {
            this.myState = States.FlashUpload;
            this.replyState = ReplyState.OK;
            if (!this.flashInitReported)
            {
                this.flashInitReported = true;
                this.Raise(() => this.FlashInitComplete?.Invoke(this, new PassFailEventArgs("FlashInitComplete", true, null)));
            }
        }

        /// <summary>
        /// Writes the record at <paramref name="position"/> of the file.
        /// </summary>
        protected void SendRecord(ushort fileNumber, byte[] data, int position)
        {
            int count = Math.Min(this.RecordLength, data.Length - position);
            var words = new ushort[(count + 1) / 2];
            for (int i = 0; i < words.Length; i++)
            {
                byte low = (i * 2) + 1 < count ? data[position + (i * 2) + 1] : (byte)0xFF;
                words[i] = (ushort)((data[position + (i * 2)] << 8) | low);
            }

            this.replyState = ReplyState.Waiting;
            this.myModbus.WriteFile(true, this.SlaveAddress, new[] { new FileRecord(fileNumber, (ushort)(position / this.RecordLength), words) });
        }

        /// <summary>
        /// Notes the time of the good write, counts the record, reports the progress and, after the
        /// last one, moves on to FlashFinish.
        /// </summary>
        protected void RecordWritten(byte[] data, ref int position, ref DateTime recordWriteTime)
        {
            recordWriteTime = DateTime.Now;
            position = Math.Min(position + this.RecordLength, data.Length);
            this.replyState = ReplyState.OK;
            var args = new ProgressEventArgs(data.Length, position, this.RecordLength);
            this.Raise(() => this.FlashProgress?.Invoke(this, args));
            if (position >= data.Length)
            {
                position = 0;
                this.myState = States.FlashFinish;
            }
        }

        /// <summary>
        /// Reads back the record at <paramref name="position"/> (verification).
        /// </summary>
        protected void SendRecordRead(ushort fileNumber, byte[] data, int position)
        {
            int count = Math.Min(this.RecordLength, data.Length - position);
            this.replyState = ReplyState.Waiting;
            this.myModbus.ReadFile(true, this.SlaveAddress, new[] { new FileRecord(fileNumber, (ushort)(position / this.RecordLength), new ushort[(count + 1) / 2]) });
        }

        /// <summary>
        /// Compares a record read back with the file; a difference fails the upgrade.
        /// </summary>
        protected void RecordRead(FileRecordEventArgs e, byte[] data, ref int position)
        {
            int count = Math.Min(this.RecordLength, data.Length - position);
            for (int i = 0; i < count; i++)
            {
                ushort word = i / 2 < e.Values.Length ? e.Values[i / 2] : (ushort)0;
                byte value = (byte)((i % 2) == 0 ? word >> 8 : word);
                if (value != data[position + i])
                {
                    this.FlashFailed("Verification failed at byte " + (position + i) + ".");
                    return;
                }
            }

            position += count;
            this.replyState = ReplyState.OK;
        }

        /// <summary>
        /// Ends the upload: 0 to the run control register.
        /// </summary>
        protected void SendFlashFinish()
        {
            this.replyState = ReplyState.Waiting;
            this.myModbus.WriteHoldingRegister(true, this.SlaveAddress, this.RunControlRegister, 0);
        }

        /// <summary>
        /// Reports a successful upgrade and goes back to polling.
        /// </summary>
        protected void FlashFinished()
        {
            this.EndFlash();
            this.Raise(() => this.FlashCompleted?.Invoke(this, new PassFailEventArgs("FlashCompleted", true, null)));
        }

        /// <summary>
        /// Reports a failed upgrade (and a failed initialisation if it had not completed) and goes back to polling.
        /// </summary>
        protected void FlashFailed(string reason)
        {
            bool initReported = this.flashInitReported;
            this.EndFlash();
            this._log.Warn("Flash upgrade of " + this.Name + " at " + this.SlaveAddress + " failed: " + reason);
            if (!initReported)
            {
                this.Raise(() => this.FlashInitComplete?.Invoke(this, new PassFailEventArgs("FlashInitComplete", false, reason)));
            }

            this.Raise(() => this.FlashCompleted?.Invoke(this, new PassFailEventArgs("FlashCompleted", false, reason)));
        }

        /// <summary>
        /// FlashStart of a device with one software file: sends the start command for the file.
        /// </summary>
        protected void SingleFileFlashStart(ushort fileNumber, ref string command)
        {
            if (this.replyState != ReplyState.OK)
            {
                this.FlashFailed("The device refused the upgrade: " + this.LastFailure);
                return;
            }

            command = "start";
            this.SendFlashStart(fileNumber, this.fileProgram);
        }

        /// <summary>
        /// FlashUpload of a device with one software file: writes the next record, again after a
        /// failed write until <paramref name="recordWriteDelaySeconds"/> have passed since the last good one.
        /// </summary>
        protected void SingleFileFlashUpload(ushort fileNumber, int position, DateTime recordWriteTime, double recordWriteDelaySeconds)
        {
            if (this.replyState != ReplyState.OK && (DateTime.Now - recordWriteTime).TotalSeconds > recordWriteDelaySeconds)
            {
                this.FlashFailed("Writing the file failed at byte " + position + ": " + this.LastFailure);
                return;
            }

            this.SendRecord(fileNumber, this.fileProgram, position);
        }

        /// <summary>
        /// FlashFinish of a device with one software file: reads the file back where
        /// <see cref="VerifyFlashUpgrade"/> asks for it, then ends the upload.
        /// </summary>
        protected void SingleFileFlashFinish(ushort fileNumber, int position, ref string command)
        {
            if (this.replyState != ReplyState.OK)
            {
                this.FlashFailed("The device did not finish the upgrade: " + this.LastFailure);
            }
            else if (this.VerifyFlashUpgrade && position < this.fileProgram.Length)
            {
                command = "verify";
                this.SendRecordRead(fileNumber, this.fileProgram, position);
            }
            else
            {
                command = "finish";
                this.SendFlashFinish();
            }
        }

        /// <summary>
        /// The start command was taken: the upload begins at the file's first byte.
        /// </summary>
        protected void UploadStarted(ref int position, ref string command, ref DateTime recordWriteTime)
        {
            command = "upload";
            position = 0;
            recordWriteTime = DateTime.Now;
            this.FlashStarted();
        }

        /// <summary>
        /// Queues an event raised under the lock; it is raised once the lock is released, so a
        /// handler that waits on another thread cannot hold the device up.
        /// </summary>
        private void Raise(Action raise)
        {
            this.raised.Add(raise);
        }

        private void RaiseQueued()
        {
            Action[] queued;
            lock (this.sync)
            {
                queued = this.raised.ToArray();
                this.raised.Clear();
            }

            foreach (Action raise in queued)
            {
                raise();
            }
        }

        private void EndFlash()
        {
            this.flashInitReported = true;
            this.LockForMoveToFlashMode = false;
            this.replyState = ReplyState.OK;
            this.myState = States.QueryId;
            this.lastPoll = DateTime.Now;
        }

        #endregion

        #region Identification and replies

        private void QueryIdString(ushort register, States waitState)
        {
            this.myState = waitState;
            this.replyState = ReplyState.Waiting;
            this.myModbus.ReadInputRegisters(true, this.SlaveAddress, register, (ushort)(this.IdLength / 2));
        }

        /// <summary>
        /// The text of an ID string read as input registers: two ASCII characters a register, high
        /// byte first, without its trailing NULs and spaces.
        /// </summary>
        public static string IdText(ushort[] registers)
        {
            var bytes = new byte[registers.Length * 2];
            for (int i = 0; i < registers.Length; i++)
            {
                bytes[i * 2] = (byte)(registers[i] >> 8);
                bytes[(i * 2) + 1] = (byte)registers[i];
            }

            return Encoding.ASCII.GetString(bytes).TrimEnd('\0', ' ');
        }

        private void IdReplyIn()
        {
            string text = this.replyState == ReplyState.OK ? IdText(this.replyRegisters) : null;

            switch (this.myState)
            {
                case States.WaitQueryId:
                    if (text == null)
                    {
                        this.pollRetries++;
                        this.myState = States.QueryId;
                        if (!this.identified)
                        {
                            var failed = new PassFailEventArgs("Identification", false, this.lastFailure);
                            this.Raise(() => this.IdentificationCompleted?.Invoke(this, failed));
                        }

                        return;
                    }

                    this.pollRetries = 0;
                    this.softwareCode = text;
                    this.myState = States.OueryBootLoader;
                    break;
                case States.WaitOueryBootLoader:
                    this.bootLoaderCode = text;
                    this.myState = States.QueryModule;
                    break;
                case States.WaitQueryModule:
                    this.moduleCode = text;
                    this.myState = States.OueryProcessorBoard;
                    break;
                case States.WaitOueryProcessorBoard:
                    this.processorBoardCode = text;
                    this.myState = States.QueryId;
                    if (!this.identified)
                    {
                        this.identified = true;
                        this.Raise(() => this.IdentificationCompleted?.Invoke(this, new PassFailEventArgs("Identification", true, null)));
                    }

                    break;
            }
        }

        private void CheckComms()
        {
            if (this.commsLossSeconds > 0 && !this.raisedLostComms && (DateTime.Now - this.lastIncoming).TotalSeconds > this.commsLossSeconds)
            {
                this.raisedLostComms = true;
                this.myAreCommsAlive = false;
                this.Raise(() => this.LostComms?.Invoke(this, EventArgs.Empty));
            }
        }

        private void Heard()
        {
            this.lastIncoming = DateTime.Now;
            this.myAreCommsAlive = true;
            if (this.raisedLostComms)
            {
                this.raisedLostComms = false;
                this.Raise(() => this.FoundComms?.Invoke(this, EventArgs.Empty));
            }
        }

        private bool Mine(byte slave)
        {
            return slave == this.SlaveAddress && this.replyState == ReplyState.Waiting;
        }

        private void Reply(ReplyState state, string failure)
        {
            this.replyState = state;
            this.lastFailure = failure;
            if (this.myState == States.WaitQueryId || this.myState == States.WaitOueryBootLoader ||
                this.myState == States.WaitQueryModule || this.myState == States.WaitOueryProcessorBoard)
            {
                this.IdReplyIn();
            }
        }

        private void Attach()
        {
            if (this.attachedModbus == this.myModbus)
            {
                return;
            }

            this.Detach();
            this.attachedModbus = this.myModbus;
            this.attachedModbus.GotInputRegisters += this.OnGotInputRegisters;
            this.attachedModbus.ErrorReply += this.OnErrorReply;
            this.attachedModbus.NoReply += this.OnNoReply;
            this.attachedModbus.GotFileRecords += this.OnGotFileRecords;
            this.attachedModbus.WroteFileRecords += this.OnWroteFileRecords;
            this.attachedModbus.WroteHoldingRegister += this.OnWroteHoldingRegister;
            this.attachedModbus.WroteHoldingRegisters += this.OnWroteHoldingRegisters;
            this.attachedModbus.FileWriteError += this.OnFileWriteError;
        }

        private void Detach()
        {
            if (this.attachedModbus == null)
            {
                return;
            }

            this.attachedModbus.GotInputRegisters -= this.OnGotInputRegisters;
            this.attachedModbus.ErrorReply -= this.OnErrorReply;
            this.attachedModbus.NoReply -= this.OnNoReply;
            this.attachedModbus.GotFileRecords -= this.OnGotFileRecords;
            this.attachedModbus.WroteFileRecords -= this.OnWroteFileRecords;
            this.attachedModbus.WroteHoldingRegister -= this.OnWroteHoldingRegister;
            this.attachedModbus.WroteHoldingRegisters -= this.OnWroteHoldingRegisters;
            this.attachedModbus.FileWriteError -= this.OnFileWriteError;
            this.attachedModbus = null;
        }

        /// <summary>
        /// Takes up a reply meant for this device (its slave address, while it waits) under the
        /// lock, noting it as heard where one came in, and raises the events it queued after it.
        /// </summary>
        private void ReplyIn(byte slave, bool heard, Action handle)
        {
            lock (this.sync)
            {
                if (this.Mine(slave))
                {
                    if (heard)
                    {
                        this.Heard();
                    }

                    handle();
                }
            }

            this.RaiseQueued();
        }

        private void OnGotInputRegisters(object sender, ReadWriteMultiEventArgs e)
        {
            this.ReplyIn(e.SlaveAddress, true, () =>
            {
                this.replyRegisters = e.RegValues;
                this.Reply(ReplyState.OK, null);
            });
        }

        private void OnErrorReply(object sender, ErrorReplyEventArgs e)
        {
            this.ReplyIn(e.SlaveAddress, true, () => this.Reply(ReplyState.Error, e.ErrorMessage));
        }

        private void OnNoReply(object sender, NoReplyEventArgs e)
        {
            this.ReplyIn(e.SlaveAddress, false, () => this.Reply(ReplyState.None, "No reply from slave " + e.SlaveAddress + "."));
        }

        private void OnGotFileRecords(object sender, FileRecordEventArgs e)
        {
            this.ReplyIn(e.SlaveAddress, true, () => this.HandleGotFileRecords(sender, e));
        }

        private void OnWroteFileRecords(object sender, FileRecordEventArgs e)
        {
            this.ReplyIn(e.SlaveAddress, true, () => this.HandleWroteFileRecords(sender, e));
        }

        private void OnWroteHoldingRegister(object sender, ReadWriteEventArgs e)
        {
            this.ReplyIn(e.SlaveAddress, true, () => this.HandleWroteHoldingRegister(sender, e));
        }

        private void OnWroteHoldingRegisters(object sender, ReadWriteMultiEventArgs e)
        {
            this.ReplyIn(e.SlaveAddress, true, () => this.HandleWroteHoldingRegisters(sender, e));
        }

        private void OnFileWriteError(object sender, FileWriteErrorEventArgs e)
        {
            this.ReplyIn(e.SlaveAddress, true, () => this.HandleFileWriteError(sender, e));
        }

        #endregion
    }
}
