namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// Flash upload of the one software file (file 1). A record write that fails is written
    /// again until RECORD_WRITE_DELAY_SECONDS have passed since the last good one.
    /// </summary>
    public partial class Gen4GenericModbus
    {
        private const ushort SOFTWARE_FILE_NUMBER = 1;

        public Gen4GenericModbus()
        {
            this._log = LoggingService.Instance;
        }

        protected override void State_FlashStart()
        {
            if (this.replyState != ReplyState.OK)
            {
                this.FlashFailed("The device refused the upgrade: " + this.LastFailure);
                return;
            }

            this.myUpLoadCommand = "start";
            this.SendFlashStart(SOFTWARE_FILE_NUMBER, this.fileProgram);
        }

        protected override void State_FlashUpload()
        {
            if (this.replyState != ReplyState.OK && (DateTime.Now - this.myRecordWriteTime).TotalSeconds > RECORD_WRITE_DELAY_SECONDS)
            {
                this.FlashFailed("Writing the file failed at byte " + this.myUpLoadPosition + ": " + this.LastFailure);
                return;
            }

            this.SendRecord(SOFTWARE_FILE_NUMBER, this.fileProgram, this.myUpLoadPosition);
        }

        protected override void State_FlashFinish()
        {
            if (this.replyState != ReplyState.OK)
            {
                this.FlashFailed("The device did not finish the upgrade: " + this.LastFailure);
            }
            else if (this.VerifyFlashUpgrade && this.myUpLoadPosition < this.fileProgram.Length)
            {
                this.myUpLoadCommand = "verify";
                this.SendRecordRead(SOFTWARE_FILE_NUMBER, this.fileProgram, this.myUpLoadPosition);
            }
            else
            {
                this.myUpLoadCommand = "finish";
                this.SendFlashFinish();
            }
        }

        protected override void HandleWroteHoldingRegisters(object sender, ReadWriteMultiEventArgs e)
        {
            this.myUpLoadCommand = "upload";
            this.myUpLoadPosition = 0;
            this.myRecordWriteTime = DateTime.Now;
            this.FlashStarted();
        }

        protected override void HandleWroteFileRecords(object sender, FileRecordEventArgs e)
        {
            this.myRecordWriteTime = DateTime.Now;
            this.RecordWritten(this.fileProgram, ref this.myUpLoadPosition);
        }

        protected override void HandleGotFileRecords(object sender, FileRecordEventArgs e)
        {
            this.RecordRead(e, this.fileProgram, ref this.myUpLoadPosition);
        }

        protected override void HandleWroteHoldingRegister(object sender, ReadWriteEventArgs e)
        {
            this.FlashFinished();
        }

        protected override void HandleFileWriteError(object sender, FileWriteErrorEventArgs e)
        {
            this.FlashFailed("The device wrote record " + e.ErrorIndex + " wrongly at byte " + this.myUpLoadPosition + ".");
        }
    }
}
