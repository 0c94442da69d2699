/*
 * Runs a single-file flash upgrade by handing the fixed file number 1 and the shared upload fields
 * to base helpers. The state overrides read myUpLoadPosition, myUpLoadCommand and
 * myRecordWriteTime. The reply handlers pass the same fields by reference, so a helper's changes
 * carry into the next state call. A multi-register write reply goes to UploadStarted, and record
 * write and read replies go to RecordWritten and RecordRead over fileProgram. A single-register
 * write reply ends the flash, and a file write error fails it, reporting the record index and byte
 * position.
 */
namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// Flash upload of the one software file (file 1). A record write that fails is written
    /// again until RECORD_WRITE_DELAY_SECONDS have passed since the last good one.
    /// </summary>
    public partial class HeaterModule
    {
        private const ushort SOFTWARE_FILE_NUMBER = 1;

        public HeaterModule()
        {
            // Each instance logs through the shared LoggingService singleton.
            this._log = LoggingService.Instance;
        }

        protected override void State_FlashStart()
        {
            this.SingleFileFlashStart(SOFTWARE_FILE_NUMBER, ref this.myUpLoadCommand);
        }

        protected override void State_FlashUpload()
        {
            // The last write time and the delay go to the helper together, which lets it tell a
            // retry from a timeout.
            this.SingleFileFlashUpload(SOFTWARE_FILE_NUMBER, this.myUpLoadPosition, this.myRecordWriteTime, RECORD_WRITE_DELAY_SECONDS);
        }

        protected override void State_FlashFinish()
        {
            this.SingleFileFlashFinish(SOFTWARE_FILE_NUMBER, this.myUpLoadPosition, ref this.myUpLoadCommand);
        }

        protected override void HandleWroteHoldingRegisters(object sender, ReadWriteMultiEventArgs e)
        {
            this.UploadStarted(ref this.myUpLoadPosition, ref this.myUpLoadCommand, ref this.myRecordWriteTime);
        }

        protected override void HandleWroteFileRecords(object sender, FileRecordEventArgs e)
        {
            this.RecordWritten(this.fileProgram, ref this.myUpLoadPosition, ref this.myRecordWriteTime);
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
