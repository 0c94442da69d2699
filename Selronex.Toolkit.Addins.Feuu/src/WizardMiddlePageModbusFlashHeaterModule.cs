/*
 * Runs the firmware upgrade of one Modbus device as a wizard page. Each time the page becomes
 * active it reloads the device list, selection and controller from feuuPanel and pairs the first
 * checked DeviceData with a device in the controller. It then loads the chosen software file from
 * the database and calls the device's FlashUpgrade while controller polling is paused. Progress
 * comes back through the FlashInitComplete, FlashProgress and FlashCompleted handlers, which
 * change controls only through TryInvoke. Any failure goes through DisplayError, which sets _error
 * so that Next leads to the completion page. Both Next and Back hand the list and selection back
 * to feuuPanel and detach the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.Business;
using Selronex.Toolkit.Addins.Feuu.Coms;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Common.Extensions;
using Selronex.Toolkit.CustomControls;
using ProgressEventArgs = Selronex.Toolkit.Modbus.FeuuEngine.ProgressEventArgs;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus;
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Modules.Modbus;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Wizard.Ui;
using Settings = Selronex.Toolkit.Modules.Modbus.Settings;
using Timer = System.Timers.Timer;

namespace Selronex.Toolkit.Addins.Feuu
{
    /// <summary>
    /// Almost all of this page's state is reloaded from feuuPanel or reset in the SetActive
    /// handler, so a page instance can be entered more than once.
    /// </summary>
    public class WizardMiddlePageModbusFlashHeaterModule : InternalWizardPage
    {
        // Private variables 
        private FileData _FileData;
        private SupportEmbeddedSoftware _SupportEmbeddedSoftware;
        private List<DeviceData> _DeviceDataList = new List<DeviceData>();
        private SerialComs FEUUSerialComs;
        private SelectedInfo _SelectedData = new SelectedInfo();
        /// <summary>
        /// Both timers start disabled, and every page transition disables them again. Their Elapsed
        /// handlers have empty bodies.
        /// </summary>
        private Timer _tmrComError = new Timer(10);
        private Timer _tmrProcessMessageQueue = new Timer(5);
        /// <summary>
        /// Starts at 32, which sizes _FiledataArray in the constructor. SetActive replaces it with
        /// the device's RecordLength.
        /// </summary>
        private int _blockSize = 32;
        /// <summary>
        /// This is the baseline for the time estimate. UpdateProgressBar moves it to the current
        /// time whenever a progress event reports zero done.
        /// </summary>
        private DateTime _startTime = DateTime.Now;
        private int _totalBlockCount = 0;
        /// <summary>
        /// This is the block index at which WorkOutTimeLeft next refreshes its label. It rises by
        /// 16 on each refresh and goes back to 0 when progress restarts.
        /// </summary>
        private int _lastCheck = 0;
        /// <summary>
        /// A value of -1 means no progress event has arrived yet. After that it holds the last
        /// e.Max, and a change in e.Max is read as a new file starting.
        /// </summary>
        private int _fileBlockCount = -1;
        private int _fileCount = -1;
        /// <summary>
        /// No code in this class changes this value, so the file label stays at "File 1 of 1".
        /// </summary>
        private int _fileTotalCount = 1;
        private byte[] _FiledataArray;
        private byte[] _hashvalue2;
        /// <summary>
        /// This is the count of whole blocks done, computed as done / blockSize in
        /// UpdateProgressBar.
        /// </summary>
        private int _dataBlockCurrentIndex = 0;
        private MainController _ModbusController;
        /// <summary>
        /// Acts as the store shared between wizard pages. It holds the device list, the selection,
        /// the controller, the flash type and the back page.
        /// </summary>
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;
        private AbstractModbusDevice _modDevice;
        /// <summary>
        /// Stays at -1 until the first progress event. It is reused when completion redraws the bar
        /// at 100%.
        /// </summary>
        private int _currentBlockSize = -1;
        /// <summary>
        /// Set by DisplayError and cleared in SetActive. When set, WizardNext routes to
        /// WizardCompletePage.
        /// </summary>
        private bool _error = false;
        /// <summary>
        /// Read from feuuPanel in SetActive. It only decides which page follows, because
        /// FlashUpgrade is always called with NoUpgrade.
        /// </summary>
        private FlashInverter _FlashType;

        // Designer variables
        private IContainer components;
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
        /// <summary>
        /// Shows the time estimate and block counts from WorkOutTimeLeft, and "Finished." after a
        /// successful completion.
        /// </summary>
        private Label label5;
        private Label label6;
        private Label LabelFileCount;
        private LoadingCircle waitingControlFlashingDevice;

        /// <summary>
        /// Only loggingService is checked for null. The list, selection and controller stored here
        /// are replaced from feuuPanel when the page is activated.
        /// </summary>
        public WizardMiddlePageModbusFlashHeaterModule(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, ref MainController modbusController, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            if (loggingService == null)
                throw new ArgumentNullException("loggingService");

            InitializeComponent();

            _tmrComError.Elapsed += tmrComError_Elapsed;
            _tmrProcessMessageQueue.Elapsed += tmrProcessMessageQueue_Elapsed;
            _tmrProcessMessageQueue.Enabled = false;
            _tmrComError.Enabled = false;

            // This is set after InitializeComponent, which assigns a different Name. This value is
            // the one WizardNext stores as feuuPanel.BackPage.
            Name = "WizardMiddlePageModbusFlashHeaterModule";
            Banner.Title = "Flashing the device";
            Banner.Subtitle = "Please wait while your device is upgraded. Warning do not disconnect the serial cable or close the application! ";
            Dock = DockStyle.Fill;

            _DeviceDataList = deviceDataList;
            _SelectedData = selectedData;

            waitingControlFlashingDevice.Visible = false;
            labelError.Visible = false;

            // Fills a block of the initial 32 bytes with 0xFF. At this point no device block size
            // is known yet.
            _FiledataArray = new byte[_blockSize];
            for (int i = 0; i < _FiledataArray.Length; i++)
            {
                _FiledataArray[i] = 0xff;
            }

            _ModbusController = modbusController;

            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;

            // Calculate the md5 hash
            var md5 = new MD5CryptoServiceProvider();
            // Holds the MD5 digest of that all-0xFF block. MD5 produces 16 bytes.
            _hashvalue2 = md5.ComputeHash(_FiledataArray);
        }

        /// <summary>
        /// Each Set helper wraps a single control change in TryInvoke, so it can be called from the
        /// device's flash events.
        /// </summary>
        private void SetWaitingVisibleOrNot(bool setValue)
        {
            this.TryInvoke(() => waitingControlFlashingDevice.Visible = setValue);
        }

        private void SetlabelWait(bool setValue)
        {
            this.TryInvoke(() => labelWait.Visible = setValue);
        }

        private void SetLabelFileCount(string text)
        {
            this.TryInvoke(() => LabelFileCount.Text = text);
        }

        private void SetlabelEstimatedTime(string text)
        {
            this.TryInvoke(() => label5.Text = text);
        }

        /// <summary>
        /// Besides showing the text, this stops polling and drops the controller reference, so
        /// later null checks in WizardNext and ModbusCompleted skip the controller.
        /// </summary>
        private void SetlabelError(string text)
        {
            this.TryInvoke(() =>
               {
                   labelError.Text = text;
                   labelError.Visible = true;

                   // Stop the modbus controller from polling.
                   _ModbusController.ModbusTimerEnabled = false;
                   _ModbusController = null;
               });
        }

        private void SetWaitingControlFlashingDevice(bool setValue)
        {
            this.TryInvoke(() => waitingControlFlashingDevice.Enabled = setValue);
        }

        /// <summary>
        /// Showing the completion mark hides "Please wait", and hiding the mark shows it again.
        /// </summary>
        private void SetCheckBoxFlashingComplete(bool setValue)
        {
            this.TryInvoke(() =>
               {
                   pictureBoxComplete.Visible = setValue;
                   labelFlashingComplete.Visible = setValue;
                   labelWait.Visible = !setValue;
               });
        }

        private void SetCheckBoxFlashing(bool setValue)
        {
            this.TryInvoke(() => pictureBoxFlashing.Visible = setValue);
        }

        private void SetCheckBoxErasing(bool setValue)
        {
            this.TryInvoke(() => pictureBoxErasing.Visible = setValue);
        }

        private void SetProgressBarValue(int setValue)
        {
            this.TryInvoke(() => progressBarflashing.Value = setValue);
        }

        /// <summary>
        /// Clears only the progress bar and the block index. The file counters and the timing
        /// baseline are left as they are.
        /// </summary>
        private void ResetCounters()
        {
            SetProgressBarValue(0);
            _dataBlockCurrentIndex = 0;
        }

        /// <summary>
        /// Stops polling if the controller is still held, then picks the next page. The completion
        /// page is used when there is no upgrade type or an error occurred, and the configuration
        /// page otherwise.
        /// </summary>
        private void WizardMiddlePageModbusFlashHeaterModule_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (_ModbusController != null)
            {
                // Stop the modbus controller from polling.
                _ModbusController.ModbusTimerEnabled = false;
                _ModbusController = null;
            }

            if (_FlashType == FlashInverter.NoUpgrade || _error)
            {
                e.NewPage = "WizardCompletePage";

                // make sure last package downloaded is set to false since there will be no reset
                ModbusSingleton.Enabled = false;
            }
            else
            {
                e.NewPage = "ChooseWhatToDoModbusCfg";
            }

            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;

            // Records this page as the back target, so the following page can return here.
            feuuPanel.BackPage = Name;

            _tmrProcessMessageQueue.Enabled = false;
            _tmrComError.Enabled = false;

            UnSubscribeEvents();
        }

        /// <summary>
        /// Any exception thrown while closing the port is swallowed, so the rest of the back
        /// navigation still runs.
        /// </summary>
        private void WizardMiddlePageModbusFlashHeaterModule_WizardBack(object sender, WizardPageEventArgs e)
        {
            try
            {
                FEUUSerialComs.ClosePort();
            }
            catch
            {
            }

            // If feuuPanel has no back page recorded, e.NewPage is left as the wizard supplied it.
            if (!String.IsNullOrEmpty(feuuPanel.BackPage))
            {
                e.NewPage = feuuPanel.BackPage;
            }

            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;

            ResetCounters();
            _tmrProcessMessageQueue.Enabled = false;
            _tmrComError.Enabled = false;

            UnSubscribeEvents();

            feuuPanel.RestoreCores();
        }

        /// <summary>
        /// Resets the indicators, reloads state from feuuPanel, finds the target device and starts
        /// the upgrade. Each failure path ends in DisplayError.
        /// </summary>
        private void WizardMiddlePageModbusFlashHeaterModule_SetActive(object sender, CancelEventArgs e)
        {
            ResetCounters();

            pictureBoxChecksum.Visible = false;
            pictureBoxComplete.Visible = false;
            pictureBoxFlashing.Visible = false;
            pictureBoxOpenComs.Visible = false;
            pictureBoxErasing.Visible = false;
            labelError.Text = "";
            labelError.Visible = false;
            _error = false;

            _tmrComError.Enabled = false;
            _tmrProcessMessageQueue.Enabled = false;

            _DeviceDataList = feuuPanel.DeviceList;
            _SelectedData = feuuPanel.SelectedDeviceInformation;
            _ModbusController = feuuPanel.ModbusController;
            _FlashType = feuuPanel.FlashInverterType;
            _modDevice = null;

            // A device matches when its SlaveAddress equals BaseParameterID and its SoftwareCode
            // equals InstalledSoftware. If reading either property throws, that device is skipped.
            foreach (DeviceData item in _DeviceDataList)
            {
                if (item.Checked)
                {
                    foreach (AbstractModbusDevice modDevice in _ModbusController.Devices)
                    {
                        try
                        {
                            if (modDevice.SlaveAddress == item.BaseParameterID && modDevice.SoftwareCode == item.InstalledSoftware)
                            {
                                _modDevice = modDevice;
                                break;
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Only the first checked item is matched. If no device matches it, _modDevice
                    // stays null.
                    break;
                }
            }

            // All wizard buttons and Cancel stay disabled from here on. Only DisplayError or
            // Complete re-enables Next.
            SetWizardButtons(WizardButtons.None);
            EnableCancelButton(false);

            waitingControlFlashingDevice.Visible = true;

            var installGuid = Guid.Empty;

            // The software record is looked up even when no device matched, but it is used only
            // when one did.
            _SupportEmbeddedSoftware = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(_SelectedData.SupportEmbeddedSoftwareID);

            if (_modDevice != null)
            {
                if (_SupportEmbeddedSoftware != null)
                {

                    _FileData = FileDataBL.GetFileByID(_SupportEmbeddedSoftware.SupportFileID);

                    if (_FileData != null)
                    {
                        // The file content comes from the database record, so Path is left null
                        // and FileTypeID is Guid.Empty.
                        var selFile = new SoftwareFileInfo();
                        selFile.DataFromDatabase = true;
                        selFile.Name = _FileData.FileName;
                        selFile.Path = null;
                        selFile.TimeStamp = _FileData.TimeStamp;
                        selFile.Data = _FileData.Data;
                        selFile.SoftwareID = _SelectedData.SupportEmbeddedSoftwareID;
                        selFile.Module = _SelectedData.Module;
                        selFile.FileTypeID = installGuid;

                        // RecordLengthMax is true for every non-IP link and false over IP. _blockSize is
                        // read from the device only after this is set, so keep the two lines in
                        // this order.
                        _modDevice.RecordLengthMax = Settings.ModbusSystemCom != ModbusSystemSetting.ComsOverIp;
                        _blockSize = _modDevice.RecordLength;

                        pictureBoxChecksum.Visible = true;
                        pictureBoxOpenComs.Visible = true;

                        // Handlers are attached before FlashUpgrade is called, so events raised as
                        // soon as the upgrade starts reach this page.
                        SubscribeEvents();

                        int i = 1;
                        bool started = false;
                        _ModbusController.ModbusTimerEnabled = false;

                        // i starts at 1, so this makes at most 9 attempts, about 270 ms in total.
                        // If the device stays busy throughout, FlashUpgrade is never called and an
                        // error is shown once polling is restored.
                        while (i++ < 10)
                        {
                            if (!_modDevice.IsBusy)
                            {
                                _modDevice.FlashUpgrade(selFile, flashType: FlashInverter.NoUpgrade);
                                started = true;
                                break;
                            }
                            System.Threading.Thread.Sleep(30); // give port time to close down
                        }

                        // Polling resumes whether or not the upgrade started. ModbusCompleted
                        // turns it off again when the upgrade ends.
                        _ModbusController.ModbusTimerEnabled = true;

                        if (!started)
                        {
                            DisplayError("The device is busy, please try again.");
                        }
                    }
                    else
                    {
                        DisplayError("Unable to load selected software.");
                    }
                }
                else
                {
                    DisplayError("Problem with the selected Modbus device.");
                }
            }
            else
            {
                DisplayError("Unable to load selected software.");
            }
        }

        /// <summary>
        /// Does nothing when no device matched. Detaching a handler that was never attached leaves
        /// a C# event unchanged, so UnSubscribeEvents is harmless in every path.
        /// </summary>
        private void SubscribeEvents()
        {
            if (_modDevice != null)
            {
                _modDevice.FlashInitComplete += ModbusInitCompleted;
                _modDevice.FlashProgress += ModbusProgress;
                _modDevice.FlashCompleted += ModbusCompleted;
            }
        }

        private void UnSubscribeEvents()
        {
            if (_modDevice != null)
            {
                _modDevice.FlashInitComplete -= ModbusInitCompleted;
                _modDevice.FlashProgress -= ModbusProgress;
                _modDevice.FlashCompleted -= ModbusCompleted;
            }
        }

        #region Modbus firmware upgrade event handlers

        /// <summary>
        /// On success, the bar is forced to 100% using the last file size as both done and max. On
        /// failure, DisplayError runs and has already released the controller inside TryInvoke,
        /// which is why the controller is null-checked here.
        /// </summary>
        private void ModbusCompleted(object sender, PassFailEventArgs e)
        {
            if (e.Success)
            {
                SetCheckBoxFlashingComplete(true);
                UpdateProgressBar(100, _fileBlockCount, _fileBlockCount, _currentBlockSize);
                SetlabelEstimatedTime("Finished.");
            }
            else
            {
                DisplayError(e.FailureReason);
            }

            // Stop the modbus controller from polling.
            if (_ModbusController != null)
            {
                _ModbusController.ModbusTimerEnabled = false;
            }

            UnSubscribeEvents();

            if (e.Success)
            {
                Complete();
            }
        }

        /// <summary>
        /// A change in e.Max is treated as a new file. Example: the first event has Max 4096, so
        /// _fileBlockCount becomes 4096 and the label reads "File 1 of 1". A later Max of 8192
        /// updates _fileBlockCount, but _fileCount stays 1 because the total is 1.
        /// </summary>
        private void ModbusProgress(object sender, ProgressEventArgs e)
        {
            // If first file more than one set it back to one.
            if (_fileBlockCount == -1)
            {
                _fileCount = 1;
                _fileBlockCount = e.Max;
                SetLabelFileCount(String.Format("File {0} of {1}", _fileCount, _fileTotalCount));
            }

            // Finished this file move to next.
            if (_fileBlockCount != e.Max)
            {
                if (_fileCount < _fileTotalCount)
                {
                    _fileCount++;
                }

                _fileBlockCount = e.Max;
                SetLabelFileCount(String.Format("File {0} of {1}", _fileCount, _fileTotalCount));
            }

            UpdateProgressBar(e.PercentageDone, e.Done, e.Max, e.BlockSize);

            SetCheckBoxFlashing(true);
        }

        /// <summary>
        /// Init completion ticks both the erasing and the flashing marks together.
        /// </summary>
        private void ModbusInitCompleted(object sender, PassFailEventArgs e)
        {
            SetCheckBoxErasing(true);
            SetCheckBoxFlashing(true);
        }
        #endregion

        /// <summary>
        /// The message is shown with an "Error: " prefix. Only Next is re-enabled, and _error makes
        /// Next lead to WizardCompletePage.
        /// </summary>
        private void DisplayError(string error)
        {
            SetWaitingVisibleOrNot(false);
            SetlabelError("Error: " + error);
            this.TryInvoke(() => SetWizardButtons(WizardButtons.Next));
            _error = true;
            feuuPanel.RestoreCores();
        }

        /// <summary>
        /// Runs after a successful completion and hides the spinner. It then enables Next, which
        /// moves on to ChooseWhatToDoModbusCfg unless the flash type is NoUpgrade.
        /// </summary>
        private void Complete()
        {
            SetWaitingVisibleOrNot(false);

            // Sometimes the progress bar doesn't finish even when the device is flashed.
            UpdateProgressBar(100, _fileBlockCount, _fileBlockCount, _currentBlockSize);

            this.TryInvoke(() =>
            {
                Banner.Subtitle = "Upgrade Complete press next to continue.";
                SetWizardButtons(WizardButtons.Next);
            });
        }

        private void tmrComError_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        private void tmrProcessMessageQueue_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the label only when the block index passes _lastCheck. Minutes left are
        /// seconds per block so far, times the remaining blocks, divided by 60. Example: 120 s for
        /// 40 of 400 blocks gives 3 s × 360 = 1080 s, which is 18 minutes. The caller ignores the
        /// return value, which is 12 when no refresh happens.
        /// </summary>
        private double WorkOutTimeLeft()
        {
            double minsleft = 12;
            var minsLeft2 = 1;
            var bli = _dataBlockCurrentIndex;

            if (_dataBlockCurrentIndex > _lastCheck)
            {
                SetCheckBoxFlashing(true);

                _lastCheck = _lastCheck + 16;
                TimeSpan runtime = DateTime.Now.Subtract(_startTime);

                minsleft = ((runtime.TotalSeconds / _dataBlockCurrentIndex) * (_totalBlockCount - _dataBlockCurrentIndex));
                minsleft = minsleft / 60;

                // Convert.ToInt32 rounds to the nearest whole number rather than truncating. The
                // checks below then keep the displayed value at 1 or more, except in the overrun
                // case.
                minsLeft2 = Convert.ToInt32(minsleft);

                if (minsLeft2 <= 0)
                {
                    minsLeft2 = 1;
                }

                // If blocks complete is over the the amount available then the device is bricked.
                if (_dataBlockCurrentIndex > _totalBlockCount)
                {
                    bli = _totalBlockCount;
                    minsLeft2 = 0;
                }

                SetlabelEstimatedTime(String.Format("Estimated time left is {0} minutes. {1} of {2} blocks downloaded.", minsLeft2, bli, _totalBlockCount));
            }

            return minsleft;
        }

        /// <summary>
        /// Works out block counts by integer division. Example: done 640, max 4096, block size 32
        /// gives block 20 of 128. Any exception here, such as a zero block size, is swallowed, and
        /// the reset below still runs.
        /// </summary>
        private void UpdateProgressBar(double percentage, int done, int max, int blockSize)
        {
            try
            {
                _currentBlockSize = blockSize;
                _totalBlockCount = max / blockSize;
                _dataBlockCurrentIndex = done / blockSize;
                SetProgressBarValue((int)percentage);
                WorkOutTimeLeft();
            }
            catch
            {
            }

            // Runs after the estimate, so an event with zero done restarts timing from now without
            // showing a figure.
            if (done == 0)
            {
                _lastCheck = 0;
                _startTime = DateTime.Now;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the status marks and labels and lays them out with fixed positions. It also
        /// hooks SetActive, WizardNext and WizardBack to this page's handlers.
        /// </summary>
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
            this.waitingControlFlashingDevice = new LoadingCircle();
            ((ISupportInitialize)(this.pictureBoxFlashing)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxComplete)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxChecksum)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxOpenComs)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxErasing)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new Size(623, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // labelWait
            // 
            this.labelWait.AutoSize = true;
            this.labelWait.Location = new Point(53, 93);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new Size(76, 13);
            this.labelWait.TabIndex = 7;
            this.labelWait.Text = "Please wait.....";
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.Location = new Point(21, 329);
            this.labelError.Name = "labelError";
            this.labelError.Size = new Size(211, 13);
            this.labelError.TabIndex = 8;
            this.labelError.Text = "Erorred:- press the back button to try again.";
            this.labelError.Visible = false;
            // 
            // progressBarflashing
            // 
            this.progressBarflashing.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBarflashing.Location = new Point(176, 219);
            this.progressBarflashing.Name = "progressBarflashing";
            this.progressBarflashing.Size = new Size(430, 17);
            this.progressBarflashing.TabIndex = 10;
            // 
            // pictureBoxFlashing
            // 
            this.pictureBoxFlashing.BackColor = Color.CornflowerBlue;
            this.pictureBoxFlashing.Location = new Point(24, 219);
            this.pictureBoxFlashing.Margin = new Padding(0);
            this.pictureBoxFlashing.Name = "pictureBoxFlashing";
            this.pictureBoxFlashing.Size = new Size(14, 15);
            this.pictureBoxFlashing.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxFlashing.TabIndex = 11;
            this.pictureBoxFlashing.TabStop = false;
            this.pictureBoxFlashing.Visible = false;
            // 
            // pictureBoxComplete
            // 
            this.pictureBoxComplete.BackColor = Color.CornflowerBlue;
            this.pictureBoxComplete.Location = new Point(24, 275);
            this.pictureBoxComplete.Margin = new Padding(0);
            this.pictureBoxComplete.Name = "pictureBoxComplete";
            this.pictureBoxComplete.Size = new Size(14, 15);
            this.pictureBoxComplete.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxComplete.TabIndex = 12;
            this.pictureBoxComplete.TabStop = false;
            this.pictureBoxComplete.Visible = false;
            // 
            // pictureBoxChecksum
            // 
            this.pictureBoxChecksum.BackColor = Color.CornflowerBlue;
            this.pictureBoxChecksum.Location = new Point(24, 144);
            this.pictureBoxChecksum.Margin = new Padding(0);
            this.pictureBoxChecksum.Name = "pictureBoxChecksum";
            this.pictureBoxChecksum.Size = new Size(14, 15);
            this.pictureBoxChecksum.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxChecksum.TabIndex = 13;
            this.pictureBoxChecksum.TabStop = false;
            this.pictureBoxChecksum.Visible = false;
            // 
            // pictureBoxOpenComs
            // 
            this.pictureBoxOpenComs.BackColor = Color.CornflowerBlue;
            this.pictureBoxOpenComs.Location = new Point(24, 170);
            this.pictureBoxOpenComs.Margin = new Padding(0);
            this.pictureBoxOpenComs.Name = "pictureBoxOpenComs";
            this.pictureBoxOpenComs.Size = new Size(14, 15);
            this.pictureBoxOpenComs.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxOpenComs.TabIndex = 14;
            this.pictureBoxOpenComs.TabStop = false;
            this.pictureBoxOpenComs.Visible = false;
            // 
            // pictureBoxErasing
            // 
            this.pictureBoxErasing.BackColor = Color.CornflowerBlue;
            this.pictureBoxErasing.Location = new Point(24, 194);
            this.pictureBoxErasing.Margin = new Padding(0);
            this.pictureBoxErasing.Name = "pictureBoxErasing";
            this.pictureBoxErasing.Size = new Size(14, 15);
            this.pictureBoxErasing.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxErasing.TabIndex = 14;
            this.pictureBoxErasing.TabStop = false;
            this.pictureBoxErasing.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(52, 144);
            this.label1.Name = "label1";
            this.label1.Size = new Size(110, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Checking check sum.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(52, 170);
            this.label2.Name = "label2";
            this.label2.Size = new Size(76, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Opening Coms";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(52, 219);
            this.label3.Name = "label3";
            this.label3.Size = new Size(94, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Upgrading device.";
            // 
            // labelFlashingComplete
            // 
            this.labelFlashingComplete.AutoSize = true;
            this.labelFlashingComplete.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelFlashingComplete.Location = new Point(52, 274);
            this.labelFlashingComplete.Name = "labelFlashingComplete";
            this.labelFlashingComplete.Size = new Size(204, 16);
            this.labelFlashingComplete.TabIndex = 18;
            this.labelFlashingComplete.Text = "Upgrading device complete.";
            this.labelFlashingComplete.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(173, 248);
            this.label5.Name = "label5";
            this.label5.Size = new Size(64, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Block count";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(52, 194);
            this.label6.Name = "label6";
            this.label6.Size = new Size(70, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Erasing flash.";
            // 
            // LabelFileCount
            // 
            this.LabelFileCount.AutoSize = true;
            this.LabelFileCount.Location = new Point(52, 248);
            this.LabelFileCount.Name = "LabelFileCount";
            this.LabelFileCount.Size = new Size(53, 13);
            this.LabelFileCount.TabIndex = 19;
            this.LabelFileCount.Text = "File 1 of 1";
            // 
            // waitingControlFlashingDevice
            // 
            this.waitingControlFlashingDevice.Active = true;
            this.waitingControlFlashingDevice.Color = Color.CornflowerBlue;
            this.waitingControlFlashingDevice.InnerCircleRadius = 8;
            this.waitingControlFlashingDevice.Location = new Point(12, 90);
            this.waitingControlFlashingDevice.Name = "waitingControlFlashingDevice";
            this.waitingControlFlashingDevice.NumberSpoke = 24;
            this.waitingControlFlashingDevice.OuterCircleRadius = 9;
            this.waitingControlFlashingDevice.RotationSpeed = 50;
            this.waitingControlFlashingDevice.Size = new Size(38, 23);
            this.waitingControlFlashingDevice.SpokeThickness = 4;
            this.waitingControlFlashingDevice.StylePreset = LoadingCircle.StylePresets.IE7;
            this.waitingControlFlashingDevice.TabIndex = 20;
            this.waitingControlFlashingDevice.Text = "loadingCircle1";
            // 
            // WizardMiddlePageModbusFlashHeaterModule
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.BackColor = SystemColors.Control;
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
            this.Size = new Size(623, 363);
            this.SetActive += new CancelEventHandler(this.WizardMiddlePageModbusFlashHeaterModule_SetActive);
            this.WizardNext += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageModbusFlashHeaterModule_WizardNext);
            this.WizardBack += new EventHandler<WizardPageEventArgs>(this.WizardMiddlePageModbusFlashHeaterModule_WizardBack);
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
    }
}
