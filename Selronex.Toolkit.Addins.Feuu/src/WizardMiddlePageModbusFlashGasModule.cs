/*
 * Drives a wizard page that flashes support software to one Modbus device and reports its
 * progress. SetActive takes the device list, selection, controller and flash type from the shared
 * panel. It matches the first checked device to a controller device by slave address and software
 * code, loads the software file through the business layer, and starts the upgrade once the device
 * is not busy. The device then raises init, progress and completed events, whose handlers update
 * the ticks, progress bar, file count and time estimate through TryInvoke. Next and Back write the
 * list and selection back to the panel and unsubscribe from those events.
 */
namespace Selronex.Toolkit.Addins.Feuu
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Security.Cryptography;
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

    /// <summary>
    /// Wizard page that flashes the selected support software to a Modbus device.
    /// </summary>
    public class WizardMiddlePageModbusFlashGasModule : InternalWizardPage
    {
        /// <summary>
        /// The _file data
        /// </summary>
        private FileData _FileData = null;

        /// <summary>
        /// The _support embedded software
        /// </summary>
        private SupportEmbeddedSoftware _SupportEmbeddedSoftware = null;

        /// <summary>
        /// The list of connected devices.
        /// </summary>
        private List<DeviceData> _DeviceDataList = new List<DeviceData>();

        /// <summary>
        /// The FEU 3 serial coms
        /// </summary>
        private SerialComs FEUUSerialComs;

        /// <summary>
        /// The _SelectedInfo
        /// </summary>
        private SelectedInfo _SelectedData = new SelectedInfo();

        /// <summary>
        /// Flash data block counters
        /// </summary>
        private int _totalBlockCount,
                    _lastCheck;

        /// <summary>
        /// The BLOCK size
        /// </summary>
        private int _blockSize = 128;

        /// <summary>
        /// The _filedata array
        /// </summary>
        private byte[] _FiledataArray;

        /// <summary>
        /// The _hashvalue2
        /// </summary>
        private byte[] _hashvalue2;

        /// <summary>
        /// The _start time
        /// </summary>
        private DateTime _startTime = DateTime.Now;

        /// <summary>
        /// The data block current index
        /// </summary>
        private int _dataBlockCurrentIndex;

        /// <summary>
        /// The modbus controller.
        /// </summary>
        private MainController _ModbusController = null;

        /// <summary>
        /// The timer before we throw a coms error
        /// </summary>
        private System.Timers.Timer _tmrComError = new System.Timers.Timer(10);

        /// <summary>
        /// timer to take a message from the queue and process it
        /// </summary>
        private System.Timers.Timer _tmrProcessMessageQueue = new System.Timers.Timer(5);

        /// <summary>
        /// The _FEUUPanel
        /// </summary>
        private readonly FEUUPanel feuuPanel;

        /// <summary>
        /// The logging service.
        /// </summary>
        private readonly ILoggingService loggingService;

        /// <summary>
        /// The _modDevice
        /// </summary>
        private AbstractModbusDevice _modDevice = null;

        /// <summary>
        /// The _error
        /// </summary>
        private bool _error = false;

        /// <summary>
        /// The _FlashType
        /// </summary>
        private FlashInverter _FlashType;

        /// <summary>
        /// The _file count
        /// </summary>
        private int _fileBlockCount = -1, _fileCount = -1, _fileTotalCount = 1;

        /// <summary>
        /// The current block size
        /// </summary>
        private int _currentBlockSize = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardMiddlePageModbusFlashGasModule"/> class.
        /// </summary>
        /// <param name="deviceDataList">The list of connected devices.</param>
        /// <param name="selectedData">The _SelectedData</param>
        /// <param name="modbusController">The modbus controller.</param>
        /// <param name="feuuPanel">The _FEUUPanel</param>
        /// <param name="loggingService">The logging service.</param>
        public WizardMiddlePageModbusFlashGasModule(
            ref List<DeviceData> deviceDataList,
            ref SelectedInfo selectedData,
            ref MainController modbusController,
            FEUUPanel feuuPanel,
            ILoggingService loggingService)
        {
            // The logging service is the only argument checked here; the panel and the ref
            // arguments are stored as given, and SetActive later dereferences the panel without a
            // check.
            if (loggingService == null)
            { 
                throw new ArgumentNullException("loggingService"); 
            }

            // Controls must exist before the lines below set Visible on
            // waitingControlFlashingDevice and labelError, so this call has to come first.
            InitializeComponent();

            // Both timers are wired here but left off, and SetActive, Next and Back each switch
            // them off again.
            _tmrComError.Elapsed += this.tmrComError_Elapsed;
            _tmrProcessMessageQueue.Elapsed += this.tmrProcessMessageQueue_Elapsed;

            _tmrProcessMessageQueue.Enabled = false;
            _tmrComError.Enabled = false;

            // This overrides the Name set inside InitializeComponent. WizardNext stores this Name
            // in the panel's BackPage, and WizardBack compares BackPage against it, so the two
            // must agree.
            this.Name = "WizardMiddlePageModbusFlashGasModule";
            this.Banner.Title = "Flashing the device";
            this.Banner.Subtitle = "Please wait while your device is upgraded. Warning do not disconnect the serial cable or close the application! ";
            this.Dock = DockStyle.Fill;

            // The fields take the references passed in, but SetActive replaces both from the panel
            // each time the page is shown.
            this._DeviceDataList = deviceDataList;
            this._SelectedData = selectedData;
            this.waitingControlFlashingDevice.Visible = false;
            this.labelError.Visible = false;

            _FiledataArray = new byte[_blockSize];

            // Make the file data array all FF
            for (int loop = 0; loop < this._FiledataArray.Length; loop++)
            {
                this._FiledataArray[loop] = 0xff;                
            }

            this._ModbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;

            // The MD5 digest of the 0xFF-filled block is computed once at construction, and the
            // using block disposes the provider straight after.
            using (var code = new MD5CryptoServiceProvider())
            {
                _hashvalue2 = code.ComputeHash(this._FiledataArray);
            }
        }

        /// <summary>
        /// Sets the waiting visible.
        /// </summary>
        /// <param name="setValue">if set to <c>true</c> [set value].</param>
        private void SetWaitingVisibleOrNot(bool setValue)
        {
            // Like every Set helper here, the change is wrapped in TryInvoke; the device event
            // handlers below call these helpers rather than touching controls directly.
            this.TryInvoke(() => { this.waitingControlFlashingDevice.Visible = setValue; });
        }

        /// <summary>
        /// Sets the wait label visible.
        /// </summary>
        /// <param name="setValue">if set to <c>true</c> [set value].</param>
        private void SetlabelWait(bool setValue)
        {
            this.TryInvoke(() => { this.labelWait.Visible = setValue; });
        }

        /// <summary>
        /// Sets the label file count.
        /// </summary>
        /// <param name="text">The text.</param>
        private void SetLabelFileCount(string text)
        {
            this.TryInvoke(() => { this.LabelFileCount.Text = text; });
        }

        /// <summary>
        /// Sets the estimated time.
        /// </summary>
        /// <param name="text">The text.</param>
        private void SetlabelEstimatedTime(string text)
        {
            // label5 is the estimated-time label. WorkOutTimeLeft writes the block estimate to it,
            // and ModbusCompleted replaces that with the finished text.
            this.TryInvoke(() => { this.label5.Text = text; });
        }

        /// <summary>
        /// Sets the display an error.
        /// </summary>
        /// <param name="text">The text.</param>
        private void SetlabelError(string text)
        {
            // Besides showing the text, this stops the controller's Modbus timer and drops the
            // page's controller reference. Later code on this page then sees it as null until
            // SetActive reloads it from the panel.
            this.TryInvoke(
                () =>
                    {
                        this.labelError.Text = text;
                        this.labelError.Visible = true;
                        _ModbusController.ModbusTimerEnabled = false;
                        _ModbusController = null;
                    });
        }

        /// <summary>
        /// Sets the waiting control visible.
        /// </summary>
        /// <param name="setValue">if set to <c>true</c> [set value].</param>
        private void SetWaitingControlFlashingDevice(bool setValue)
        {
            this.TryInvoke(() => { this.waitingControlFlashingDevice.Enabled = setValue; });
        }

        /// <summary>
        /// Sets the flashing complete check box.
        /// </summary>
        /// <param name="setValue">if set to <c>true</c> [set value].</param>
        private void SetCheckBoxFlashingComplete(bool setValue)
        {
            // One call switches the complete tick and label on and the wait label off, or the
            // reverse when false.
            this.TryInvoke(
                () =>
                    {
                        this.pictureBoxComplete.Visible = setValue;
                        this.labelFlashingComplete.Visible = setValue;
                        this.labelWait.Visible = !setValue;
                    });
        }

        /// <summary>
        /// Sets the flashing check box.
        /// </summary>
        /// <param name="setValue">if set to <c>true</c> [set value].</param>
        private void SetCheckBoxFlashing(bool setValue)
        {
            this.TryInvoke(() => { this.pictureBoxFlashing.Visible = setValue; });
        }

        /// <summary>
        /// Sets the erasing check box.
        /// </summary>
        /// <param name="setValue">if set to <c>true</c> [set value].</param>
        private void SetCheckBoxErasing(bool setValue)
        {
            this.TryInvoke(() => { this.pictureBoxErasing.Visible = setValue; });
        }

        /// <summary>
        /// Sets the progress bar value.
        /// </summary>
        /// <param name="setValue">The value.</param>
        private void SetProgressBarValue(int setValue)
        {
            // The designer leaves the bar at its default 0 to 100 range, which matches the
            // percentage that UpdateProgressBar passes in after truncating it to an int.
            this.TryInvoke(() => this.progressBarflashing.Value = setValue);
        }

        /// <summary>
        /// Resets the counters.
        /// </summary>
        private void ResetCounters()
        {
            // Only the bar and the current block index are reset here. The per-file counters
            // _fileBlockCount and _fileCount, and the timing fields _lastCheck and _startTime,
            // keep their values.
            this.SetProgressBarValue(0);
            this._dataBlockCurrentIndex = 0;                             
        }

        /// <summary>
        /// Handles the WizardNext event of the WizardMiddlePageModbusFlashGasModule control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs"/> instance containing the event data.</param>
        private void WizardMiddlePageModbusFlashGasModule_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Stops the controller's polling and drops the reference before leaving. The reference
            // is already null if DisplayError ran, because SetlabelError clears it.
            if (this._ModbusController != null)
            {
                this._ModbusController.ModbusTimerEnabled = false;
                this._ModbusController = null;
            }

            // A support-device flash, or any error, ends the wizard at the completion page and
            // disables ModbusSingleton. Otherwise the wizard continues to the Modbus configuration
            // choice page and leaves ModbusSingleton as it is.
            if (this._FlashType == FlashInverter.SupportDevice || this._error)
            {
                e.NewPage = "WizardCompletePage";
                ModbusSingleton.Enabled = false;
            }
            else
            {
                e.NewPage = "ChooseWhatToDoModbusCfg";
            }

            // The panel carries state between pages. BackPage is set to this page's Name, and
            // WizardBack reads that value as its target.
            this.feuuPanel.DeviceList = this._DeviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this._SelectedData;
            this.feuuPanel.BackPage = this.Name;

            _tmrProcessMessageQueue.Enabled = false;
            _tmrComError.Enabled = false;

            // Unsubscribing stops further flash events from this device from reaching the page
            // once it has been left.
            this.UnSubscribeEvents();
        }

        /// <summary>
        /// Handles the WizardBack event of the WizardMiddlePageModbusFlashGasModule control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs"/> instance containing the event data.</param>
        private void WizardMiddlePageModbusFlashGasModule_WizardBack(object sender, WizardPageEventArgs e)
        {
            // Any exception from closing the serial port is ignored, so the rest of the back
            // handling always runs.
            try
            {
                this.FEUUSerialComs.ClosePort();
            }
            catch
            {
            }

            // An empty back page, or this page's own, leaves the wizard's own choice of the previous
            // page in place.
            if (!string.IsNullOrEmpty(this.feuuPanel.BackPage) && this.feuuPanel.BackPage != this.Name)
            {
                e.NewPage = this.feuuPanel.BackPage;
            }

            // Back writes the list and selection to the panel but, unlike Next, leaves BackPage
            // unchanged and does not stop or drop the controller.
            this.feuuPanel.DeviceList = this._DeviceDataList;
            this.feuuPanel.SelectedDeviceInformation = this._SelectedData;

            // Resetting the bar and block index here means a later activation starts the display
            // from zero.
            this.ResetCounters();
            _tmrProcessMessageQueue.Enabled = false;
            _tmrComError.Enabled = false;
            this.UnSubscribeEvents();
            this.feuuPanel.RestoreCores();
        }

        /// <summary>
        /// Handles the SetActive event of the WizardMiddlePageModbusFlashGasModule control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void WizardMiddlePageModbusFlashGasModule_SetActive(object sender, CancelEventArgs e)
        {
            // Each activation clears the ticks and the error state left by any earlier run before
            // it reads fresh state from the panel.
            ResetCounters();

            // untick all effects
            this.pictureBoxChecksum.Visible = false;
            this.pictureBoxComplete.Visible = false;
            this.pictureBoxFlashing.Visible = false;
            this.pictureBoxOpenComs.Visible = false;
            this.pictureBoxErasing.Visible = false;
            this.labelError.Text = "";
            this.labelError.Visible = false;
            this._error = false;
            this._tmrComError.Enabled = false;
            this._tmrProcessMessageQueue.Enabled = false;
            // The panel is the source of truth on entry. The list, selection, controller and flash
            // type all replace whatever the constructor or an earlier visit stored.
            this._DeviceDataList = this.feuuPanel.DeviceList;   
            this._SelectedData = this.feuuPanel.SelectedDeviceInformation;
            this._ModbusController = this.feuuPanel.ModbusController;
            this._FlashType = this.feuuPanel.FlashInverterType;

            // find the checked device data
            this._modDevice = null;
            // Only the first checked entry is used. The outer loop breaks after it whether or not
            // a controller device matched, which leaves _modDevice null when none did.
            foreach (DeviceData dd in this._DeviceDataList)
            {
                if (dd.Checked)
                {
                    foreach (AbstractModbusDevice device in this._ModbusController.Devices)
                    {
                        // A device whose property reads throw is skipped rather than ending the
                        // search.
                        try
                        {
                            // For example, a checked entry with BaseParameterID 5 matches only the
                            // device at slave address 5 that also reports the same installed
                            // software code.
                            if (device.SlaveAddress == dd.BaseParameterID && device.SoftwareCode == dd.InstalledSoftware)
                            {
                                this._modDevice = device;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }

                    break;
                }
            }

            // All wizard buttons and Cancel are disabled while the flash runs. DisplayError and
            // Complete later offer Next, and the busy path turns Cancel back on.
            this.SetWizardButtons(WizardButtons.None);
            this.EnableCancelButton(false);
            this.waitingControlFlashingDevice.Visible = true;
            var selectedfiletypeid = Guid.Empty;
            // The software record and then its file are fetched by ID. Each missing piece, or a
            // missing device, ends activation through DisplayError with Next enabled.
            this._SupportEmbeddedSoftware =
                SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(this._SelectedData.SupportEmbeddedSoftwareID);
            if (this._modDevice != null)
            {
                if (this._SupportEmbeddedSoftware != null)
                {
                    this._FileData = FileDataBL.GetFileByID(this._SupportEmbeddedSoftware.SupportFileID);

                    if (this._FileData != null)
                    {
                        // The file is handed over as data from the database rather than as a path,
                        // tagged with the selected software ID and module.
                        var softwareFileInfo = new SoftwareFileInfo
                                                  {
                                                      DataFromDatabase = true,
                                                      Name = this._FileData.FileName,
                                                      Path = null,
                                                      TimeStamp = this._FileData.TimeStamp,
                                                      Data = this._FileData.Data,
                                                      SoftwareID = this._SelectedData.SupportEmbeddedSoftwareID,
                                                      Module = this._SelectedData.Module,
                                                      FileTypeID = selectedfiletypeid
                                                  };

                        // get the block size
                        this._modDevice.RecordLengthMax = (int)Settings.ModbusSystemCom != 0;
                        this._blockSize = this._modDevice.RecordLength;

                        // The checksum and open-coms ticks appear as soon as the file has loaded;
                        // the erase and flash ticks follow later from device events.
                        this.pictureBoxChecksum.Visible = true;
                        this.pictureBoxOpenComs.Visible = true;

                        // Handlers are attached before FlashUpgrade is called, so events raised
                        // during or soon after that call reach this page.
                        this.SubscribeEvents();
                        var tries = 1;
                        // The controller timer is paused around the busy wait and the FlashUpgrade
                        // call, then turned back on whether or not the upgrade started.
                        _ModbusController.ModbusTimerEnabled = false;
                        // Up to 9 attempts, 30 ms apart, about 270 ms in total. If the device is
                        // still busy after that, no upgrade starts and an error is shown.
                        while (tries++ < 10)
                        {
                            if (!this._modDevice.IsBusy)
                            {
                                // The upgrade is always requested as a support-device flash here;
                                // _FlashType only decides where Next leads afterwards.
                                this._modDevice.FlashUpgrade(softwareFileInfo, FlashInverter.SupportDevice);
                                break;
                            }

                            System.Threading.Thread.Sleep(30);
                        }
                        _ModbusController.ModbusTimerEnabled = true;

                        // Tries starts at 1 and is post-incremented in the loop test, so a start
                        // on attempt k leaves tries at k + 1, which is at most 10. Only the
                        // all-busy case exits with 11.
                        if (tries > 10)
                        {
                            // On the busy path the handlers attached above are removed again and
                            // Cancel is re-enabled before the error is shown.
                            this.UnSubscribeEvents();
                            this.EnableCancelButton(true);
                            this.DisplayError("The device is busy, please try again.");
                        }
                    }
                    else
                    {
                        this.DisplayError("Unable to load selected software.");
                    }
                }
                else
                {
                    this.DisplayError("Problem with the selected Modbus device.");
                }
            }
            else
            {
                this.DisplayError("Unable to load selected software.");
            }
        }

        /// <summary>
        /// Subscribes the events.
        /// </summary>
        private void SubscribeEvents()
        {
            // The guard matters because SetActive can leave _modDevice null. SetActive subscribes
            // only after matching a device and loading the file.
            if (this._modDevice != null)
            {
                this._modDevice.FlashInitComplete += this.ModbusInitCompleted;
                this._modDevice.FlashProgress += this.ModbusProgress;
                this._modDevice.FlashCompleted += this.ModbusCompleted;
            }
        }

        /// <summary>
        /// Uns the subscribe events.
        /// </summary>
        private void UnSubscribeEvents()
        {
            // Next, Back, the busy path and ModbusCompleted all call this to detach from whichever
            // device is current.
            if (this._modDevice != null)
            {
                this._modDevice.FlashInitComplete -= this.ModbusInitCompleted;
                this._modDevice.FlashProgress -= this.ModbusProgress;
                this._modDevice.FlashCompleted -= this.ModbusCompleted;
            }
        }

        /// <summary>
        /// Modbuses the completed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Selronex.Toolkit.Modbus.FeuuEngine.PassFailEventArgs"/> instance containing the event data.</param>
        private void ModbusCompleted(object sender, PassFailEventArgs e)
        {
            // On success the bar is forced to 100 using the last known per-file counts and the page
            // completes; a failure leaves the error shown, with Next offered.
            if (e.Success)
            {
                this.SetCheckBoxFlashingComplete(true);
                // The 100 % update reuses the last per-file block count as both done and max, with
                // the last block size, so the block label shows every block as done. Any estimate
                // text it writes is then replaced by the finished text on the next line.
                this.UpdateProgressBar(100, this._fileBlockCount, this._fileBlockCount, this._currentBlockSize);
                this.SetlabelEstimatedTime("Finished.");
            }
            else
            {
                this.DisplayError(e.FailureReason);
            }

            // This is null when an earlier DisplayError has already dropped the controller
            // reference.
            if (this._ModbusController != null)
            {
                this._ModbusController.ModbusTimerEnabled = false;
            }

            this.UnSubscribeEvents();
            // Complete runs after the handlers are detached, so no further progress event from
            // this device can change the final state.
            if (e.Success)
            {
                this.Complete();
            }
        }

        /// <summary>
        /// Modbuses the progress.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Selronex.Toolkit.Modbus.FeuuEngine.ProgressEventArgs"/> instance containing the event data.</param>
        private void ModbusProgress(object sender, ProgressEventArgs e)
        {
            // Check whether we are doing more block counts then previously 
            if (this._fileBlockCount == -1)
            {
                // The first progress event starts file 1 and records e.Max as that file's block
                // total.
                this._fileCount = 1;
                this._fileBlockCount = e.Max;
                this.SetLabelFileCount(string.Format("File {0} of {1}", this._fileCount, this._fileTotalCount));
            }

            // A change in e.Max is taken as the start of the next file, with the count capped at
            // _fileTotalCount, which stays 1 in this class. For example, Max 4096 followed by Max
            // 2048 keeps the label at File 1 of 1.
            if (this._fileBlockCount != e.Max)
            {
                if (this._fileCount < this._fileTotalCount)
                {
                    this._fileCount++;
                }

                this._fileBlockCount = e.Max;
                this.SetLabelFileCount(string.Format("File {0} of {1}", this._fileCount, this._fileTotalCount));
            }

            // UpdateProgressBar turns e.Done and e.Max into block counts by dividing each of them
            // by e.BlockSize.
            this.UpdateProgressBar(e.PercentageDone, e.Done, e.Max, e.BlockSize);
            this.SetCheckBoxFlashing(true);
        }

        /// <summary>
        /// Modbuses the init completed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Selronex.Toolkit.Modbus.FeuuEngine.PassFailEventArgs"/> instance containing the event data.</param>
        private void ModbusInitCompleted(object sender, PassFailEventArgs e)
        {
            // The erase and flash ticks both appear as soon as initialisation reports, whatever
            // e.Success holds.
            this.SetCheckBoxErasing(true);
            this.SetCheckBoxFlashing(true);
        }

        /// <summary>
        /// Displays the error.
        /// </summary>
        /// <param name="error">The error.</param>
        private void DisplayError(string error)
        {
            this.SetWaitingVisibleOrNot(false);
            // SetlabelError also stops and drops the controller, so any code that runs after an
            // error must allow for a null _ModbusController.
            this.SetlabelError("Error: " + error);
            this.TryInvoke(() => this.SetWizardButtons(WizardButtons.Next));
            // Setting _error routes the next Next press to the completion page instead of the
            // configuration page.
            this._error = true;
            // The panel's cores are restored on every error path, as Back also does.
            this.feuuPanel.RestoreCores();
        }

        /// <summary>
        /// Completes this instance.
        /// </summary>
        private void Complete()
        {
            // This is reached only from a successful ModbusCompleted, which has already pushed the
            // bar to 100; the same counts are applied again here.
            this.SetWaitingVisibleOrNot(false);
            this.UpdateProgressBar(100, this._fileBlockCount, this._fileBlockCount, this._currentBlockSize);
            this.TryInvoke(() =>
            {
                this.Banner.Subtitle = "Upgrade Complete press next to continue.";
                this.SetWizardButtons(WizardButtons.Next);
            });
        }

        /// <summary>
        /// Handles the Elapsed event of the tmrComError control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
        private void tmrComError_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Handles the Elapsed event of the tmrProcessMessageQueue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Timers.ElapsedEventArgs"/> instance containing the event data.</param>
        private void tmrProcessMessageQueue_Elapsed(object sender, ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Works out time left.
        /// </summary>
        /// <returns>The time left</returns>
        private double WorkOutTimeLeft()
        {
            // When no estimate is computed on this call, the method returns 12. Otherwise it
            // returns the minute estimate, which passes through secondsLeft unchanged.
            double minutesLeft = 12, secondsLeft;
            int minutes = 1, index = this._dataBlockCurrentIndex;

            // The label is refreshed only when the block index passes _lastCheck, which then moves
            // up by 16, so updates come roughly every 16 blocks. Example: with _lastCheck at 0,
            // index 1 updates and sets it to 16, index 10 does not update, and index 17 updates
            // again.
            if (this._dataBlockCurrentIndex > this._lastCheck)
            {
                this.SetCheckBoxFlashing(true);
                this._lastCheck += 16;
                TimeSpan usedtime = DateTime.Now.Subtract(this._startTime);
                // The average seconds per block so far, multiplied by the blocks remaining, gives
                // the seconds left. The guard above keeps the index at least 1 here, because
                // _lastCheck is never negative. Example: 40 blocks in 20 s with 200 in total gives
                // 0.5 × 160 = 80 s, or 1.33 minutes.
                minutesLeft
                    = (usedtime.TotalSeconds / this._dataBlockCurrentIndex) * (this._totalBlockCount - this._dataBlockCurrentIndex);
                minutesLeft /= 60;
                // Convert.ToInt32 rounds to the nearest integer, with ties going to even, so 1.33
                // minutes shows as 1 and 2.5 shows as 2. Anything under half a minute becomes 0
                // and is lifted to 1 below.
                minutes = Convert.ToInt32(minutesLeft);
                if (minutes <= 0)
                {
                    minutes = 1;
                }

                // Once past the end, the index shown is clamped to the total and the minutes to 0.
                if (this._dataBlockCurrentIndex > this._totalBlockCount)
                {
                    index = this._totalBlockCount;
                    minutes = 0;
                }

                this.SetlabelEstimatedTime(
                    string.Format(
                        "Estimated time left is {0} minutes. {1} of {2} blocks downloaded.",
                        minutes,
                        index,
                        this._totalBlockCount));
            }

            secondsLeft = minutesLeft;

            return secondsLeft;
        }

        /// <summary>
        /// Updates the progress bar.
        /// </summary>
        /// <param name="percentage">The percentage.</param>
        /// <param name="done">The done.</param>
        /// <param name="max">The max.</param>
        /// <param name="blockSize">Size of the block.</param>
        private void UpdateProgressBar(double percentage, int done, int max, int blockSize)
        {
            // Any exception, such as a zero blockSize in the integer divisions, is swallowed so
            // that a bad progress event does not break the handler. The done == 0 reset below
            // still runs.
            try
            {
                this._currentBlockSize = blockSize;
                // Example: max 65536 with blockSize 128 gives 512 total blocks, and done 6400
                // gives a current index of 50.
                this._totalBlockCount = max / blockSize;
                this._dataBlockCurrentIndex = done / blockSize;
                this.SetProgressBarValue((int)percentage);
                this.WorkOutTimeLeft();
            }
            catch
            {
            }

            // The timing baseline is reset after WorkOutTimeLeft has run, so a run's clock starts
            // at its zero-progress event and the next estimate measures from there.
            if (done == 0)
            {
                this._lastCheck = 0;
                this._startTime = DateTime.Now;
            }
        }

        #region "WINDOWS FORM DESIGNER"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, before the base
            // class runs its own cleanup.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The wait label.
        /// </summary>
        private System.Windows.Forms.Label labelWait;

        /// <summary>
        /// The error label.
        /// </summary>
        private System.Windows.Forms.Label labelError;

        /// <summary>
        /// The flashing progress bar.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBarflashing;

        /// <summary>
        /// The flashing tick.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxFlashing;

        /// <summary>
        /// The complete tick.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxComplete;

        /// <summary>
        /// The checksum tick.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxChecksum;

        /// <summary>
        /// The open coms tick.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxOpenComs;

        /// <summary>
        /// The erasing tick.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxErasing;

        /// <summary>
        /// The checksum label.
        /// </summary>
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// The open coms label.
        /// </summary>
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// The upgrading label.
        /// </summary>
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// The flashing complete label.
        /// </summary>
        private System.Windows.Forms.Label labelFlashingComplete;

        /// <summary>
        /// The estimated time label.
        /// </summary>
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// The erasing label.
        /// </summary>
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// The file count label.
        /// </summary>
        private System.Windows.Forms.Label LabelFileCount;

        /// <summary>
        /// The waiting control.
        /// </summary>
        private Selronex.Toolkit.CustomControls.LoadingCircle waitingControlFlashingDevice;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelWait = new System.Windows.Forms.Label();
            this.labelError = new System.Windows.Forms.Label();
            this.progressBarflashing = new System.Windows.Forms.ProgressBar();
            this.pictureBoxFlashing = new System.Windows.Forms.PictureBox();
            this.pictureBoxComplete = new System.Windows.Forms.PictureBox();
            this.pictureBoxChecksum = new System.Windows.Forms.PictureBox();
            this.pictureBoxOpenComs = new System.Windows.Forms.PictureBox();
            this.pictureBoxErasing = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelFlashingComplete = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.LabelFileCount = new System.Windows.Forms.Label();
            this.waitingControlFlashingDevice = new Selronex.Toolkit.CustomControls.LoadingCircle();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlashing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComplete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChecksum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenComs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxErasing)).BeginInit();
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
            this.progressBarflashing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarflashing.Location = new System.Drawing.Point(176, 219);
            this.progressBarflashing.Name = "progressBarflashing";
            this.progressBarflashing.Size = new System.Drawing.Size(430, 17);
            this.progressBarflashing.TabIndex = 10;
            // 
            // pictureBoxFlashing
            // 
            this.pictureBoxFlashing.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxFlashing.Location = new System.Drawing.Point(24, 219);
            this.pictureBoxFlashing.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxFlashing.Name = "pictureBoxFlashing";
            this.pictureBoxFlashing.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxFlashing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxFlashing.TabIndex = 11;
            this.pictureBoxFlashing.TabStop = false;
            this.pictureBoxFlashing.Visible = false;
            // 
            // pictureBoxComplete
            // 
            this.pictureBoxComplete.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxComplete.Location = new System.Drawing.Point(24, 275);
            this.pictureBoxComplete.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxComplete.Name = "pictureBoxComplete";
            this.pictureBoxComplete.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxComplete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxComplete.TabIndex = 12;
            this.pictureBoxComplete.TabStop = false;
            this.pictureBoxComplete.Visible = false;
            // 
            // pictureBoxChecksum
            // 
            this.pictureBoxChecksum.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxChecksum.Location = new System.Drawing.Point(24, 144);
            this.pictureBoxChecksum.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxChecksum.Name = "pictureBoxChecksum";
            this.pictureBoxChecksum.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxChecksum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxChecksum.TabIndex = 13;
            this.pictureBoxChecksum.TabStop = false;
            this.pictureBoxChecksum.Visible = false;
            // 
            // pictureBoxOpenComs
            // 
            this.pictureBoxOpenComs.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxOpenComs.Location = new System.Drawing.Point(24, 170);
            this.pictureBoxOpenComs.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxOpenComs.Name = "pictureBoxOpenComs";
            this.pictureBoxOpenComs.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxOpenComs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxOpenComs.TabIndex = 14;
            this.pictureBoxOpenComs.TabStop = false;
            this.pictureBoxOpenComs.Visible = false;
            // 
            // pictureBoxErasing
            // 
            this.pictureBoxErasing.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxErasing.Location = new System.Drawing.Point(24, 194);
            this.pictureBoxErasing.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxErasing.Name = "pictureBoxErasing";
            this.pictureBoxErasing.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxErasing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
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
            this.labelFlashingComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.waitingControlFlashingDevice.StylePreset = Selronex.Toolkit.CustomControls.LoadingCircle.StylePresets.IE7;
            this.waitingControlFlashingDevice.TabIndex = 20;
            this.waitingControlFlashingDevice.Text = "loadingCircle1";
            // 
            // WizardMiddlePageModbusFlashGasModule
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
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.WizardMiddlePageModbusFlashGasModule_SetActive);
            this.WizardNext += new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddlePageModbusFlashGasModule_WizardNext);
            this.WizardBack += new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddlePageModbusFlashGasModule_WizardBack);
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
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlashing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComplete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChecksum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenComs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxErasing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
