/*
 * Uploads an ordered list of (file number, bytes) pairs built by FlashUpgrade, running start,
 * upload and finish once for each entry. myUpLoadBlockNumber indexes the entry in use, and
 * CurrentFileNumber and CurrentFile read through it, so every state and handler works on the same
 * file. Each state first checks replyState from the last reply. The record handlers get
 * myUpLoadPosition by reference. The single-register write reply either moves on to the next entry
 * and back to FlashStart, or ends the flash.
 */
namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// Flash upload of the inverter's files, one after the other, each with its own start and
    /// finish: FlashInverter.Bin sends the binary file (file 1) and, when FlashItems is All or
    /// Data, the data file (file 2); FlashInverter.ParameterFile sends the parameter set (file 3);
    /// anything else sends the given software file (file 1).
    /// </summary>
    public partial class Gen4Inverter
    {
        private const ushort BIN_FILE_NUMBER = 1;
        private const ushort DATA_FILE_NUMBER = 2;
        private const ushort PARAMETER_FILE_NUMBER = 3;

        public Gen4Inverter()
        {
            this._log = LoggingService.Instance;
        }

        public override void FlashUpgrade(SoftwareFileInfo fileInfo, FlashInverter flashType = FlashInverter.None)
        {
            // Entries are sent in list order, so the binary file always goes before the data file.
            var files = new ArrayList();
            switch (flashType)
            {
                case FlashInverter.Bin:
                    files.Add(new KeyValuePair<ushort, byte[]>(BIN_FILE_NUMBER, this.BinFileData ?? fileInfo.Data));
                    if ((this.FlashItems == FlashInverter.All || this.FlashItems == FlashInverter.Data) && this.DataFileData != null)
                    {
                        files.Add(new KeyValuePair<ushort, byte[]>(DATA_FILE_NUMBER, this.DataFileData));
                    }

                    break;
                case FlashInverter.ParameterFile:
                    files.Add(new KeyValuePair<ushort, byte[]>(PARAMETER_FILE_NUMBER, this.ParameterSet ?? fileInfo.Data));
                    break;
                default:
                    files.Add(new KeyValuePair<ushort, byte[]>(BIN_FILE_NUMBER, fileInfo.Data));
                    break;
            }

            // The list and a zero index are set before base.FlashUpgrade runs, so the first entry
            // is current when the flash states begin.
            this.myFlashInverter = flashType;
            this.myFileRecords = files;
            this.myUpLoadBlockNumber = 0;
            base.FlashUpgrade(fileInfo, flashType);
        }

        private ushort CurrentFileNumber
        {
            get { return ((KeyValuePair<ushort, byte[]>)this.myFileRecords[this.myUpLoadBlockNumber]).Key; }
        }

        private byte[] CurrentFile
        {
            // Falls back to fileProgram when the entry holds null, for example Bin with both
            // BinFileData and fileInfo.Data null.
            get { return ((KeyValuePair<ushort, byte[]>)this.myFileRecords[this.myUpLoadBlockNumber]).Value ?? this.fileProgram; }
        }

        protected override void State_FlashStart()
        {
            if (this.replyState != ReplyState.OK)
            {
                this.FlashFailed("The inverter refused the upgrade: " + this.LastFailure);
                return;
            }

            this.myUpLoadCommand = "start";
            // The length is taken again for each file, since FlashFinish compares the position
            // with it to decide whether any of this file is left to verify.
            this.myFlashLength = this.CurrentFile.Length;
            this.SendFlashStart(this.CurrentFileNumber, this.CurrentFile);
        }

        protected override void State_FlashUpload()
        {
            // A failed reply is tolerated while myRecordWriteTime is at most
            // RECORD_WRITE_DELAY_SECONDS old, and the record at the current position is then sent
            // again.
            if (this.replyState != ReplyState.OK && (DateTime.Now - this.myRecordWriteTime).TotalSeconds > RECORD_WRITE_DELAY_SECONDS)
            {
                this.FlashFailed("Writing file " + this.CurrentFileNumber + " failed at byte " + this.myUpLoadPosition + ": " + this.LastFailure);
                return;
            }

            this.SendRecord(this.CurrentFileNumber, this.CurrentFile, this.myUpLoadPosition);
        }

        protected override void State_FlashFinish()
        {
            if (this.replyState != ReplyState.OK)
            {
                this.FlashFailed("The inverter did not finish the upgrade: " + this.LastFailure);
            }
            else if (this.VerifyFlashUpgrade && this.myUpLoadPosition < this.myFlashLength)
            {
                // With verification on, each pass reads back the record at the current position.
                // The read reply goes to RecordRead with the position by reference, and finish is
                // sent only once the position is no longer below myFlashLength.
                this.myUpLoadCommand = "verify";
                this.SendRecordRead(this.CurrentFileNumber, this.CurrentFile, this.myUpLoadPosition);
            }
            else
            {
                this.myUpLoadCommand = "finish";
                this.SendFlashFinish();
            }
        }

        protected override void HandleWroteHoldingRegisters(object sender, ReadWriteMultiEventArgs e)
        {
            this.UploadStarted(ref this.myUpLoadPosition, ref this.myUpLoadCommand, ref this.myRecordWriteTime);
        }

        protected override void HandleWroteFileRecords(object sender, FileRecordEventArgs e)
        {
            this.RecordWritten(this.CurrentFile, ref this.myUpLoadPosition, ref this.myRecordWriteTime);
        }

        protected override void HandleGotFileRecords(object sender, FileRecordEventArgs e)
        {
            this.RecordRead(e, this.CurrentFile, ref this.myUpLoadPosition);
        }

        protected override void HandleWroteHoldingRegister(object sender, ReadWriteEventArgs e)
        {
            // Example: with files 1 and 2 queued, the first finish reply moves the index from 0 to
            // 1 and restarts at FlashStart. The second finds 1 + 1 not below 2 and ends the flash.
            if (this.myUpLoadBlockNumber + 1 < this.myFileRecords.Count)
            {
                this.myUpLoadBlockNumber++;
                // Resetting replyState keeps State_FlashStart from failing the next file on the
                // previous reply's status.
                this.replyState = ReplyState.OK;
                this.myState = States.FlashStart;
            }
            else
            {
                this.FlashFinished();
            }
        }

        protected override void HandleFileWriteError(object sender, FileWriteErrorEventArgs e)
        {
            this.FlashFailed("The inverter wrote record " + e.ErrorIndex + " of file " + this.CurrentFileNumber + " wrongly.");
        }
    }
}
