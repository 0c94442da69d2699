#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

using Selronex.Toolkit.Addins.Feuu.Business;
using Selronex.Toolkit.Addins.Feuu.Coms;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Common.Extensions;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Modules.Modbus;
using Selronex.Toolkit.Wizard.Ui;

using Timer = System.Timers.Timer;

#endregion

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    ///     Summary description for WizardMiddlePageFlashSupport.
    /// </summary>
    public class WizardMiddlePageModbusFlashSupport : InternalWizardPage
    {
        /// <summary>
        ///     Define the software models that are supported
        /// </summary>
        private enum ProcessStatus
        {
            Errored,
            Checksum,
            OpenComs,
            FlashDevice,
            ResetDevice,
            Finished
        };

        /// <summary>
        ///     Define the software local states that are supported
        /// </summary>
        private enum ComsStatus
        {
            Errored,
            RequestServiceMode,
            WaitingServiceMode,
            RequestFlashMode,
            WaitingFlashMode,
            OpenToSendFileData,
            SendFileData,
            WaitingSendFileData,
            WaitingSendLastBlock,
            SendExitFlashMode,
            WaitingExitFlashMode,
            ResetEquipment,
            RequestRetry
        };

        /// <summary>
        ///     Encoder needed to stop an exception for extended ASCII characters
        /// </summary>
        private ASCIIEncoding _oEncoder = new ASCIIEncoding();

        /// <summary>
        ///     Holds the file data
        /// </summary>
        private FileData _FileData;

        /// <summary>
        ///     Holds the data array to be sent
        /// </summary>
        private byte[] _FiledataArray;

        /// <summary>
        ///     Holds the selected device
        /// </summary>
        private List<DeviceData> _DeviceDataList = new List<DeviceData>();

        /// <summary>
        ///     Holds the selected device
        /// </summary>
        private SelectedInfo _SelectedData = new SelectedInfo();

        /// <summary>
        ///     Holds the checksum value
        /// </summary>
        private byte[] _hashvalue2;

        /// <summary>
        ///     Holds teh supported embeddedf software data
        /// </summary>
        private SupportEmbeddedSoftware _SupportEmbeddedSoftware;

        /// <summary>
        ///     Holds the timer for processing messages
        /// </summary>
        private Timer _tmrComError = new Timer(10);

        /// <summary>
        ///     Holds the timer controlling the doc processing
        /// </summary>
        private Timer _tmrProcessMessageQueue = new Timer(5);

        /// <summary>
        ///     Holds the block size to send the data
        /// </summary>
        private int _blockSize = 128;

        /// <summary>
        ///     Holds the current index of the data block
        /// </summary>
        private int _dataBlockCurrentIndex;

        /// <summary>
        ///     Pointer to the current data block
        /// </summary>
        private List<DataBlock> _DataBlocks = new List<DataBlock>();

        /// <summary>
        ///     Holds a error flag
        /// </summary>
        private bool _error;

        /// <summary>
        ///     Holds the time left to process the flash
        /// </summary>
        private DateTime _startTime = DateTime.Now;

        /// <summary>
        ///     Holds the serial coms
        /// </summary>
        private SerialComs FEUUSerialComs;

        /// <summary>
        ///     Holds the number of blocks needed to flash the file
        /// </summary>
        private int _fileBlockCount = -1;

        /// <summary>
        ///     Holds the number of files needed to flash this device
        /// </summary>
        private int _fileCount = -1;

        /// <summary>
        ///     Holds the number of files to flash this device
        /// </summary>
        private int _fileTotalCount = 1;

        /// <summary>
        ///     The type to erase before flashing
        /// </summary>
        private FlashInverter _FlashType;

        /// <summary>
        ///     Holds the last check time for the 16 blocks
        /// </summary>
        private int _lastCheck;

        /// <summary>
        ///     Holds the local modus device
        /// </summary>
        private AbstractModbusDevice _modDevice;

        /// <summary>
        ///     Holds the modbus controller
        /// </summary>
        private MainController _ModbusController;

        /// <summary>
        ///     Total number of data blocks
        /// </summary>
        private int _totalBlockCount;

        /// <summary>
        ///     Holds the size of the record to be flashed
        /// </summary>
        private int _currentBlockSize = -1;

        /// <summary>
        ///     The shared feuu panel instance.
        /// </summary>
        private readonly FEUUPanel feuuPanel;

        /// <summary>
        /// The <see cref="ILoggingService"/>.
        /// </summary>
        private readonly ILoggingService loggingService;

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="WizardMiddlePageModbusFlashSupport" /> class.
        /// </summary>
        /// <param name="deviceDataList">
        /// the device data list
        /// </param>
        /// <param name="selectedData">
        /// the selected data
        /// </param>
        /// <param name="modbusController">
        /// the modbus controller
        /// </param>
        /// <param name="feuuPanel">
        /// the feuu panel
        /// </param>
        /// <param name="loggingService">
        /// the <see cref="ILoggingService"/>.
        /// </param>
        public WizardMiddlePageModbusFlashSupport(
            ref List<DeviceData> deviceDataList,
            ref SelectedInfo selectedData,
            ref MainController modbusController,
            FEUUPanel feuuPanel,
            ILoggingService loggingService)
        {
            // The logging service is required; the other dependencies are stored without checks.
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }

            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // Both timers start disabled and every page exit disables them again; their handlers
            // are empty.
            this._tmrComError.Elapsed += this.tmrComError_Elapsed;
            this._tmrProcessMessageQueue.Elapsed += this.tmrProcessMessageQueue_Elapsed;
            this._tmrProcessMessageQueue.Enabled = false;
            this._tmrComError.Enabled = false;

            this.Name = "FlashModbusDevice";
            this.Banner.Title = "Flashing the device";
            this.Banner.Subtitle =
                "Please wait while your device is upgraded. Warning do not disconnect the serial cable or close the application! ";
            this.Dock = DockStyle.Fill;
            this._DeviceDataList = deviceDataList;
            this._SelectedData = selectedData;

            this.waitingControlFlashingDevice.Visible = false;
            this.labelError.Visible = false;

            // The buffer is one block of 0xFF bytes, and its MD5 is kept in _hashvalue2 as the
            // value CompareByteArray checks against.
            this._FiledataArray = new byte[this._blockSize];

            // Nice odd bit pattern
            for (int i = 0; i < this._FiledataArray.Length; i++)
            {
                this._FiledataArray[i] = 0xFF;
            }

            this._ModbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;

            // Calculate the hash value for comparison
            this._hashvalue2 = new MD5CryptoServiceProvider().ComputeHash(this._FiledataArray);
        }

        /// <summary>
        /// The set waiting visible or not.
        /// </summary>
        /// <param name="setValue">
        /// The set value.
        /// </param>
        private void SetWaitingVisibleOrNot(bool setValue)
        {
            this.TryInvoke(() => { this.waitingControlFlashingDevice.Visible = setValue; });
        }

        /// <summary>
        /// The set label wait.
        /// </summary>
        /// <param name="setValue">
        /// The set value.
        /// </param>
        private void SetlabelWait(bool setValue)
        {
            this.TryInvoke(() => { this.labelWait.Visible = setValue; });
        }

        /// <summary>
        /// The set label file count.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        private void SetLabelFileCount(string text)
        {
            this.TryInvoke(() => { this.LabelFileCount.Text = text; });
        }

        /// <summary>
        /// The set label estimated time.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        private void SetlabelEstimatedTime(string text)
        {
            this.TryInvoke(() => { this.label5.Text = text; });
        }

        /// <summary>
        /// The set label error.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        private void SetlabelError(string text)
        {
            this.TryInvoke(
                () =>
                    {
                        this.labelError.Text = text;
                        this.labelError.Visible = true;

                        // Stop the modbus controller from running
                        // Most probably done but be safe!
                        this._ModbusController.ModbusTimerEnabled = false;
                        this._ModbusController = null;
                    });
        }

        /// <summary>
        /// The set waiting control flashing device.
        /// </summary>
        /// <param name="setValue">
        /// The set value.
        /// </param>
        private void SetWaitingControlFlashingDevice(bool setValue)
        {
            this.TryInvoke(() => { this.waitingControlFlashingDevice.Enabled = setValue; });
        }

        /// <summary>
        /// The set check box flashing complete.
        /// </summary>
        /// <param name="setValue">
        /// The set value.
        /// </param>
        private void SetCheckBoxFlashingComplete(bool setValue)
        {
            this.TryInvoke(
                () =>
                    {
                        this.pictureBoxComplete.Visible = setValue;
                        this.labelFlashingComplete.Visible = setValue;
                        this.labelWait.Visible = !setValue;
                    });
        }

        /// <summary>
        /// The set check box flashing.
        /// </summary>
        /// <param name="setValue">
        /// The set value.
        /// </param>
        private void SetCheckBoxFlashing(bool setValue)
        {
            this.TryInvoke(() => { this.pictureBoxFlashing.Visible = setValue; });
        }

        /// <summary>
        /// The set check box erasing complete.
        /// </summary>
        /// <param name="setValue">
        /// The set value.
        /// </param>
        private void SetCheckBoxErasing(bool setValue)
        {
            this.TryInvoke(() => { this.pictureBoxErasing.Visible = setValue; });
        }

        /// <summary>
        /// The set progress bar value.
        /// </summary>
        /// <param name="setValue">
        /// The set value.
        /// </param>
        private void SetProgressBarValue(int setValue)
        {
            this.TryInvoke(() => { this.progressBarflashing.Value = setValue; });
        }

        /// <summary>
        /// The reset counters.
        /// </summary>
        private void ResetCounters()
        {
            // Only the bar and the block index are reset; the file and block counts from a
            // previous run stay as they were.
            this.SetProgressBarValue(0);
            this._dataBlockCurrentIndex = 0;
        }

        /// <summary>
        /// Event handler for the page next because it's an event handler for the next button being clicked.
        /// </summary>
        private void WizardMiddlePageModbusFlashSupport_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Stop the modbus controller from running
            if (this._ModbusController != null)
            {
                this._ModbusController.ModbusTimerEnabled = false;
                this._ModbusController = null;
            }

            // Without an erase type or after an error the wizard goes to the end and releases the
            // main Modbus page; otherwise it goes on to configuration.
            if (this._FlashType == FlashInverter.No || this._error)
            {
                e.NewPage = "WizardCompletePage";

                // Unlock the main Modbus page
                ModbusSingleton.Enabled = false;
            }
            else
            {
                e.NewPage = "ChooseWhatToDoModbusCfg";
            }

            // The device list, selection and back page are handed back to the shared panel so the
            // next page sees this page's state.
            this.feuuPanel.DeviceList = this._DeviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this._SelectedData;
            this.feuuPanel.BackPage = this.Name;

            this._tmrProcessMessageQueue.Enabled = false;
            this._tmrComError.Enabled = false;
            this.UnSubscribeEvents();
        }

        /// <summary>
        /// Event handler for the controlling the page if the user wishes to go back.
        /// </summary>
        private void WizardMiddlePageModbusFlashSupport_WizardBack(object sender, WizardPageEventArgs e)
        {
            // The port may never have been opened on this page, and any failure to close it is
            // ignored so going back always continues.
            try
            {
                this.FEUUSerialComs.ClosePort();
            }
            catch
            {
                // ignored
            }

            // The panel's back page is followed when one is set; otherwise the wizard's default
            // page is kept.
            if (this.feuuPanel.BackPage != String.Empty && this.feuuPanel.BackPage != this.Name)
            {
                e.NewPage = this.feuuPanel.BackPage;
            }

            this.feuuPanel.DeviceList = this._DeviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this._SelectedData;
            this.ResetCounters();
            this._tmrProcessMessageQueue.Enabled = false;
            this._tmrComError.Enabled = false;
            this.UnSubscribeEvents();

            // Restore the listening cores
            this.feuuPanel.RestoreCores();
        }

        /// <summary>
        ///     Event handler for controlling the start
        /// </summary>
        private void WizardMiddlePageModbusFlashSupport_SetActive(object sender, CancelEventArgs e)
        {
            // Every entry to the page clears the indicators and the error, and reloads devices,
            // selection, controller and flash type from the shared panel, so a repeated visit does
            // not reuse old state.
            this.ResetCounters();
            this.pictureBoxChecksum.Visible = false;
            this.pictureBoxComplete.Visible = false;
            this.pictureBoxFlashing.Visible = false;
            this.pictureBoxOpenComs.Visible = false;
            this.pictureBoxErasing.Visible = false;
            this.labelError.Text = "";
            this.labelError.Visible = false;
            this._tmrComError.Enabled = false;
            this._tmrProcessMessageQueue.Enabled = false;
            this._DeviceDataList = this.feuuPanel.DeviceList;
            this._SelectedData = this.feuuPanel.SelectedDeviceInformation;
            this._ModbusController = this.feuuPanel.ModbusController;
            this._FlashType = this.feuuPanel.FlashInverterType;
            this._error = false;
            this._modDevice = null;

            // Only the first checked device is matched; the outer break stops after it whether or
            // not a controller device with the same slave address and installed software was
            // found.
            foreach (DeviceData tmpDevice in this._DeviceDataList)
            {
                if (tmpDevice.Checked)
                {
                    foreach (AbstractModbusDevice modDevice in this._ModbusController.Devices)
                    {
                        // Any exception from reading a device's properties skips that device
                        // instead of ending the search.
                        try
                        {
                            if (modDevice.SlaveAddress == tmpDevice.BaseParameterID && 
                                modDevice.SoftwareCode == tmpDevice.InstalledSoftware)
                            {
                                this._modDevice = modDevice;
                                string checkDeviceType = modDevice.FileTypeIdString;
                                break;
                            }
                        }
                        catch
                        {
                            // ignored
                        }
                    }

                    break;
                }
            }

            // Buttons and Cancel are locked while flashing; they are enabled again only through
            // Complete or DisplayError.
            this.SetWizardButtons(WizardButtons.None);
            this.EnableCancelButton(false);
            this.waitingControlFlashingDevice.Visible = true;

            Guid T510FileTypeID = Guid.Empty;

            // The software record is looked up before the device check, so a missing record is
            // only reported when a device was matched.
            this._SupportEmbeddedSoftware = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(
                this._SelectedData.SupportEmbeddedSoftwareID);

            if (this._modDevice != null)
            {
                // The type is matched by name, case-insensitively, before the cast; a Gen4Inverter
                // sends its flash items and is shown as three files instead of the default one.
                if (this._modDevice.GetType().Name.ToLower().Contains("gen4inverter"))
                {
                    ((Gen4Inverter)this._modDevice).FlashItems = this._FlashType;
                    this._fileTotalCount = 3;
                }

                if (this._SupportEmbeddedSoftware != null)
                {
                    this._FileData = FileDataBL.GetFileByID(this._SupportEmbeddedSoftware.SupportFileID);

                    if (this._FileData != null)
                    {
                        var data = new SoftwareFileInfo
                        {
                            DataFromDatabase = true,
                            Name = this._FileData.FileName,
                            Path = null,
                            TimeStamp = this._FileData.TimeStamp,
                            Data = this._FileData.Data,
                            SoftwareID = this._SelectedData.SupportEmbeddedSoftwareID,
                            Module = this._SelectedData.Module,
                            FileTypeID = T510FileTypeID
                        };

                        // RecordLengthMax is set from the system setting before RecordLength is
                        // read, so _blockSize follows whatever record length that choice gives.
                        if (Settings.ModbusSystemCom == default(ModbusSystemSetting))
                        {
                            // Allow for Max record length
                            this._modDevice.RecordLengthMax = false;
                        }
                        else
                        {
                            this._modDevice.RecordLengthMax = true;
                        }

                        this._blockSize = this._modDevice.RecordLength;
                        this.pictureBoxChecksum.Visible = true;
                        this.pictureBoxOpenComs.Visible = true;
                        // Events are subscribed before the upgrade starts so the first init,
                        // progress or completion event is not missed.
                        this.SubscribeEvents();

                        int attempts = 1;
                        bool upgradeStarted = false;

                        // Only try the flash 10 times before error
                        this._ModbusController.ModbusTimerEnabled = false;

                        // attempts starts at 1 and is tested before incrementing, so FlashUpgrade
                        // is tried on at most 9 passes of about 30 ms each. If the device stays
                        // busy throughout, nothing is started and an error is shown.
                        while (attempts++ < 10)
                        {
                            if (!this._modDevice.IsBusy)
                            {
                                this._modDevice.FlashUpgrade(data, FlashInverter.No);
                                upgradeStarted = true;
                                break;
                            }

                            Thread.Sleep(30);
                        }

                        this._ModbusController.ModbusTimerEnabled = true;

                        if (!upgradeStarted)
                        {
                            this.DisplayError("The device is busy, please try again.");
                        }
                    }
                    else
                    {
                        // Display error
                        this.DisplayError("Unable to load selected software.");
                    }
                }
                else
                {
                    // Display error
                    this.DisplayError("Problem with the selected Modbus device.");
                }
            }
            else
            {
                // No matched device is reported with the same text as a missing software file.
                this.DisplayError("Unable to load selected software.");
            }
        }

        /// <summary>
        ///     Subscribe to events raised by AbstractModbusDevice.
        /// </summary>
        private void SubscribeEvents()
        {
            if (this._modDevice != null)
            {
                this._modDevice.FlashInitComplete += this.modbusInitCompleted;
                this._modDevice.FlashProgress += this.modbusProgress;
                this._modDevice.FlashCompleted += this.modbusCompleted;
            }
        }

        /// <summary>
        ///     Unsubscribe from events raised by AbstractModbusDevice.
        /// </summary>
        private void UnSubscribeEvents()
        {
            if (this._modDevice != null)
            {
                this._modDevice.FlashInitComplete -= this.modbusInitCompleted;
                this._modDevice.FlashProgress -= this.modbusProgress;
                this._modDevice.FlashCompleted -= this.modbusCompleted;
            }
        }

        /// <summary>
        /// The modbus completed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="PassFailEventArgs"/>.
        /// </param>
        private void modbusCompleted(object sender, PassFailEventArgs e)
        {
            // A false result shows the failure reason from the event; the null check comes after
            // e.Success has already been read.
            if (e.Success)
            {
                // Complete the progress bar
                this.SetCheckBoxFlashingComplete(true);
                // On success the bar is forced to 100 using the last file's block count, so the
                // final display does not depend on the device sending a last full progress event.
                this.UpdateProgressBar(100.0, this._fileBlockCount, this._fileBlockCount, this._currentBlockSize);
                this.SetlabelEstimatedTime("Finished.");
            }
            else
            {
                if (e != null)
                {
                    this.DisplayError(e.FailureReason);
                }
                else
                {
                    this.DisplayError("An unspecified error occurred please try again.");
                }
            }

            // Stop any further activity (in case another method has failed)
            if (this._ModbusController != null)
            {
                this._ModbusController.ModbusTimerEnabled = false;
            }

            // Handlers are removed before Complete so a late event from the device cannot change
            // the finished page.
            this.UnSubscribeEvents();
            if (e.Success)
            {
                this.Complete();
            }
        }

        /// <summary>
        /// The modbus progress.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="ProgressEventArgs"/>.
        /// </param>
        private void modbusProgress(object sender, ProgressEventArgs e)
        {
            // The first progress event of a run has no earlier Max to compare with, so it sets
            // file 1 and records that Max as the current file's size.
            if (this._fileBlockCount == -1)
            {
                this._fileCount = 1;
                this._fileBlockCount = e.Max;
                this.SetLabelFileCount(string.Format("File {0} of {1}", this._fileCount, this._fileTotalCount));
            }

            // A change in the event's Max is taken as the start of the next file. The file number
            // stops at _fileTotalCount, so two files of equal size are counted as one, and extra
            // changes never show a number above the total.
            if (this._fileBlockCount != e.Max)
            {
                if (this._fileCount < this._fileTotalCount)
                {
                    this._fileCount++;
                }

                this._fileBlockCount = e.Max;
                this.SetLabelFileCount(string.Format("File {0} of {1}", this._fileCount, this._fileTotalCount));
            }

            this.UpdateProgressBar(e.PercentageDone, e.Done, e.Max, e.BlockSize);
            this.SetCheckBoxFlashing(true);
        }

        /// <summary>
        /// The modbus init completed progress.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The <see cref="PassFailEventArgs"/>.
        /// </param>
        private void modbusInitCompleted(object sender, PassFailEventArgs e)
        {
            // Init completing marks erasing and flashing as started together, since no separate
            // erase event is handled here.
            this.SetCheckBoxErasing(true);
            this.SetCheckBoxFlashing(true);
        }

        /// <summary>
        ///     Sets the error text and returns the wizard page
        /// </summary>
        private void DisplayError(string Error)
        {
            // An error hides the spinner, shows the message, allows only Next and sets _error,
            // which makes Next go to the wizard end.
            this.SetWaitingVisibleOrNot(false);
            this.SetlabelError(string.Format("Error: {0}", Error));
            this.TryInvoke(() => this.SetWizardButtons(WizardButtons.Next));
            this._error = true;

            // Restore the listening cores
            this.feuuPanel.RestoreCores();
        }

        /// <summary>
        ///     Allows the next button so the next page can be activated
        /// </summary>
        private void Complete()
        {
            this.SetWaitingVisibleOrNot(false);
            this.UpdateProgressBar(100.0, this._fileBlockCount, this._fileBlockCount, this._currentBlockSize);
            this.TryInvoke(() =>
            {
                this.Banner.Subtitle = "Upgrade Complete press next to continue.";
                this.SetWizardButtons(WizardButtons.Next);
            });
        }

        /// <summary>
        ///     Having called the error display or complete enables the wizard buttons
        /// </summary>
        private void EnableWizardButtons()
        {
            this.SetWizardButtons(WizardButtons.Finish);
            this.SetWaitingControlFlashingDevice(false);
            this.SetlabelWait(false);
        }

        /// <summary>
        ///     Stop the timers
        /// </summary>
        private void StopTimers()
        {
            this._tmrComError.Enabled = false;
            this._tmrProcessMessageQueue.Enabled = false;
        }

        /// <summary>
        ///     Processess a timeout period incase the comms stop
        /// </summary>
        public void tmrComError_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        ///     The timer which controls the document processing period
        /// </summary>
        public void tmrProcessMessageQueue_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        ///     Compare byte array with hash value given
        /// </summary>
        private bool CompareByteArray(byte[] Input)
        {
            // Calculuate the checksum
            var md5 = new MD5CryptoServiceProvider();
            var hashvalue1 = md5.ComputeHash(Input);

            // Input is hashed with MD5 and compared byte by byte with _hashvalue2, stopping at the
            // first difference; both hashes are 16 bytes, so the indexes always match.
            int lp1 = 0;
            bool Same = true;

            do
            {
                if (hashvalue1[lp1] != this._hashvalue2[lp1])
                {
                    Same = false;
                    break;
                }

                lp1++;
            }
            while (lp1 < hashvalue1.Length);

            return Same;
        }

        /// <summary>
        ///     Works out the time left to download both files
        /// </summary>
        private double WorkOutTimeLeft()
        {
            double totalMins = 12.0;
            int fineMins = 1;
            int blockCount = this._dataBlockCurrentIndex;

            // Check the time
            if (this._dataBlockCurrentIndex > this._lastCheck)
            {
                // Indicate the comms has been working
                this.SetCheckBoxFlashing(true);

                // Check 16 blocks
                this._lastCheck += 16;

                // Work out time left
                var ts = DateTime.Now.Subtract(this._startTime);
                // Seconds per block so far times the blocks still to send: 16 blocks in 48 s with
                // 200 in total gives 3 * 184 = 552 s, which is 9.2 minutes and shows as 9.
                totalMins = (ts.TotalSeconds / this._dataBlockCurrentIndex) * (this._totalBlockCount - this._dataBlockCurrentIndex);
                totalMins /= 60;
                fineMins = Convert.ToInt32(totalMins);

                // Rounding can give 0 while blocks remain, so at least 1 minute is shown until the
                // index runs past the total.
                if (fineMins <= 0)
                {
                    fineMins = 1;
                }

                // Once the index exceeds the total the label is clamped to the total and 0
                // minutes, so it never reads more blocks than exist.
                if (this._dataBlockCurrentIndex > this._totalBlockCount)
                {
                    blockCount = this._totalBlockCount;
                    fineMins = 0;
                }

                this.SetlabelEstimatedTime(
                    string.Format(
                        "Estimated time left is {0} minutes. {1} of {2} blocks downloaded.",
                        fineMins,
                        blockCount,
                        this._totalBlockCount));
            }

            // The default of 12 is only returned when the label is not refreshed; callers here
            // ignore the result.
            return totalMins;
        }

        /// <summary>
        /// The update progress bar.
        /// </summary>
        /// <param name="percentage">
        /// The percentage.
        /// </param>
        /// <param name="done">
        /// The done.
        /// </param>
        /// <param name="max">
        /// The max.
        /// </param>
        /// <param name="blockSize">
        /// The block size.
        /// </param>
        private void UpdateProgressBar(double percentage, int done, int max, int blockSize)
        {
            try
            {
                this._currentBlockSize = blockSize;
                // Both ratios use integer division, so a partial trailing block is dropped: with
                // max 1000, done 300 and blockSize 128 the total is 7 blocks and the index is 2. A
                // blockSize of 0 throws here and is swallowed by the catch, which leaves the bar
                // and time label unchanged for that event.
                this._totalBlockCount = max / blockSize;
                this._dataBlockCurrentIndex = done / blockSize;
                this.SetProgressBarValue((int)percentage);

                // Work out the time left
                this.WorkOutTimeLeft();
            }
            catch
            {
                // ignored
            }

            // Check if we are starting
            if (done == 0)
            {
                // The restart of the timing runs after WorkOutTimeLeft, so the first event of each
                // file is measured against the previous start time; resetting _lastCheck to 0
                // means the estimate is next shown once the index passes 0.
                this._lastCheck = 0;
                this._startTime = DateTime.Now;
            }
        }

        /// <summary>
        ///     Converts a string to a byte array
        /// </summary>
        private byte[] StrToByteArray(string str)
        {
            var encoding = new ASCIIEncoding();
            return encoding.GetBytes(str);
        }

        #region Designer Code

        /// <summary>
        ///     Cleans up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components = null;

        private Label labelWait;
        private Label labelError;
        private ProgressBar progressBarflashing;
        private PictureBox pictureBoxFlashing;
        private PictureBox pictureBoxComplete;
        private PictureBox pictureBoxChecksum;
        private PictureBox pictureBoxOpenComs;
        private PictureBox pictureBoxErasing;

        private Label label1;
        private Label label2;
        private Label label3;
        private Label labelFlashingComplete;
        private Label label5;
        private Label label6;
        private Label LabelFileCount;
        private Selronex.Toolkit.CustomControls.LoadingCircle waitingControlFlashingDevice;

        #endregion

        private void InitializeComponent()
        {
            this.labelWait = new Label();
            this.labelError = new Label();
            this.progressBarflashing = new ProgressBar();
            this.pictureBoxFlashing = new PictureBox();
            this.pictureBoxComplete = new PictureBox();
            this.pictureBoxChecksum = new PictureBox();
            this.pictureBoxOpenComs = new PictureBox();
            this.pictureBoxErasing = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.labelFlashingComplete = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.LabelFileCount = new Label();
            this.waitingControlFlashingDevice = new Selronex.Toolkit.CustomControls.LoadingCircle();
            ((ISupportInitialize)(this.pictureBoxFlashing)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxComplete)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxChecksum)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxOpenComs)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxErasing)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(623, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // labelWait
            // 
            this.labelWait.AutoSize = true;
            this.labelWait.Location = new System.Drawing.Point(53, 93);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(76, 13);
            this.labelWait.TabIndex = 7;
            this.labelWait.Text = "Please wait.....";
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.Location = new System.Drawing.Point(21, 329);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(211, 13);
            this.labelError.TabIndex = 8;
            this.labelError.Text = "Erorred:- press the back button to try again.";
            this.labelError.Visible = false;
            // 
            // progressBarflashing
            // 
            this.progressBarflashing.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.progressBarflashing.Location = new System.Drawing.Point(176, 219);
            this.progressBarflashing.Name = "progressBarflashing";
            this.progressBarflashing.Size = new System.Drawing.Size(430, 17);
            this.progressBarflashing.TabIndex = 10;
            // 
            // pictureBoxFlashing
            // 
            this.pictureBoxFlashing.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxFlashing.Location = new System.Drawing.Point(24, 219);
            this.pictureBoxFlashing.Margin = new Padding(0);
            this.pictureBoxFlashing.Name = "pictureBoxFlashing";
            this.pictureBoxFlashing.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxFlashing.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxFlashing.TabIndex = 11;
            this.pictureBoxFlashing.TabStop = false;
            this.pictureBoxFlashing.Visible = false;
            // 
            // pictureBoxComplete
            // 
            this.pictureBoxComplete.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxComplete.Location = new System.Drawing.Point(24, 275);
            this.pictureBoxComplete.Margin = new Padding(0);
            this.pictureBoxComplete.Name = "pictureBoxComplete";
            this.pictureBoxComplete.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxComplete.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxComplete.TabIndex = 12;
            this.pictureBoxComplete.TabStop = false;
            this.pictureBoxComplete.Visible = false;
            // 
            // pictureBoxChecksum
            // 
            this.pictureBoxChecksum.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxChecksum.Location = new System.Drawing.Point(24, 144);
            this.pictureBoxChecksum.Margin = new Padding(0);
            this.pictureBoxChecksum.Name = "pictureBoxChecksum";
            this.pictureBoxChecksum.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxChecksum.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxChecksum.TabIndex = 13;
            this.pictureBoxChecksum.TabStop = false;
            this.pictureBoxChecksum.Visible = false;
            // 
            // pictureBoxOpenComs
            // 
            this.pictureBoxOpenComs.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxOpenComs.Location = new System.Drawing.Point(24, 170);
            this.pictureBoxOpenComs.Margin = new Padding(0);
            this.pictureBoxOpenComs.Name = "pictureBoxOpenComs";
            this.pictureBoxOpenComs.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxOpenComs.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxOpenComs.TabIndex = 14;
            this.pictureBoxOpenComs.TabStop = false;
            this.pictureBoxOpenComs.Visible = false;
            // 
            // pictureBoxErasing
            // 
            this.pictureBoxErasing.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxErasing.Location = new System.Drawing.Point(24, 194);
            this.pictureBoxErasing.Margin = new Padding(0);
            this.pictureBoxErasing.Name = "pictureBoxErasing";
            this.pictureBoxErasing.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxErasing.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxErasing.TabIndex = 14;
            this.pictureBoxErasing.TabStop = false;
            this.pictureBoxErasing.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Checking check sum.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Opening Coms";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 219);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Upgrading device.";
            // 
            // labelFlashingComplete
            // 
            this.labelFlashingComplete.AutoSize = true;
            this.labelFlashingComplete.Font = new System.Drawing.Font(
                "Microsoft Sans Serif",
                9.75F,
                System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.labelFlashingComplete.Location = new System.Drawing.Point(52, 274);
            this.labelFlashingComplete.Name = "labelFlashingComplete";
            this.labelFlashingComplete.Size = new System.Drawing.Size(204, 16);
            this.labelFlashingComplete.TabIndex = 18;
            this.labelFlashingComplete.Text = "Upgrading device complete.";
            this.labelFlashingComplete.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(173, 248);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Block count";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(52, 194);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Erasing flash.";
            // 
            // LabelFileCount
            // 
            this.LabelFileCount.AutoSize = true;
            this.LabelFileCount.Location = new System.Drawing.Point(52, 248);
            this.LabelFileCount.Name = "LabelFileCount";
            this.LabelFileCount.Size = new System.Drawing.Size(53, 13);
            this.LabelFileCount.TabIndex = 19;
            this.LabelFileCount.Text = "File 1 of 1";
            // 
            // waitingControlFlashingDevice
            // 
            this.waitingControlFlashingDevice.Active = true;
            this.waitingControlFlashingDevice.Color = System.Drawing.Color.CornflowerBlue;
            this.waitingControlFlashingDevice.InnerCircleRadius = 8;
            this.waitingControlFlashingDevice.Location = new System.Drawing.Point(12, 90);
            this.waitingControlFlashingDevice.Name = "waitingControlFlashingDevice";
            this.waitingControlFlashingDevice.NumberSpoke = 24;
            this.waitingControlFlashingDevice.OuterCircleRadius = 9;
            this.waitingControlFlashingDevice.RotationSpeed = 50;
            this.waitingControlFlashingDevice.Size = new System.Drawing.Size(38, 23);
            this.waitingControlFlashingDevice.SpokeThickness = 4;
            this.waitingControlFlashingDevice.StylePreset =
                Selronex.Toolkit.CustomControls.LoadingCircle.StylePresets.IE7;
            this.waitingControlFlashingDevice.TabIndex = 20;
            this.waitingControlFlashingDevice.Text = "loadingCircle1";
            // 
            // WizardMiddlePageModbusFlashSupport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.waitingControlFlashingDevice);
            this.Controls.Add(this.LabelFileCount);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelFlashingComplete);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxErasing);
            this.Controls.Add(this.pictureBoxOpenComs);
            this.Controls.Add(this.pictureBoxChecksum);
            this.Controls.Add(this.pictureBoxComplete);
            this.Controls.Add(this.pictureBoxFlashing);
            this.Controls.Add(this.progressBarflashing);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.labelWait);
            this.Name = "WizardMiddlePageModbusFlashSupport";
            this.Size = new System.Drawing.Size(623, 363);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageModbusFlashSupport_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageModbusFlashSupport_WizardNext);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageModbusFlashSupport_WizardBack);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.labelWait, 0);
            this.Controls.SetChildIndex(this.labelError, 0);
            this.Controls.SetChildIndex(this.progressBarflashing, 0);
            this.Controls.SetChildIndex(this.pictureBoxFlashing, 0);
            this.Controls.SetChildIndex(this.pictureBoxComplete, 0);
            this.Controls.SetChildIndex(this.pictureBoxChecksum, 0);
            this.Controls.SetChildIndex(this.pictureBoxOpenComs, 0);
            this.Controls.SetChildIndex(this.pictureBoxErasing, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.labelFlashingComplete, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.LabelFileCount, 0);
            this.Controls.SetChildIndex(this.waitingControlFlashingDevice, 0);
            ((ISupportInitialize)(this.pictureBoxFlashing)).EndInit();
            ((ISupportInitialize)(this.pictureBoxComplete)).EndInit();
            ((ISupportInitialize)(this.pictureBoxChecksum)).EndInit();
            ((ISupportInitialize)(this.pictureBoxOpenComs)).EndInit();
            ((ISupportInitialize)(this.pictureBoxErasing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
