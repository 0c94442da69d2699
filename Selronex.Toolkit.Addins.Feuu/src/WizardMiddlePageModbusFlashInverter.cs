/*
 * Drives the wizard page that upgrades an inverter over Modbus. On each activation it reads the
 * device list and selection from the shared panel, matches the first checked entry to a device on
 * the Modbus controller by slave address and software code, and loads the parameter, bin and dat
 * file records by ID. For a Gen4 inverter it hands the three files to the device, subscribes to
 * its flash events, waits for the busy flag to clear and starts the upgrade. The device's init,
 * progress and completion events then drive the ticks, progress bar, file counter and time
 * estimate, with each control change made through TryInvoke. Errors go through DisplayError, which
 * stops and drops the controller, restores the panel's cores and leaves only Back enabled, while
 * Next and Back hand state back to the panel and detach the events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Selronex.Toolkit.Wizard.Ui;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Addins.Feuu.Coms;
using Selronex.Toolkit.Addins.Feuu.Business;
using System.IO.Ports;
using System.Timers;
using Timer = System.Timers.Timer;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Common.Extensions;
using System.Security.Cryptography;

namespace Selronex.Toolkit.Addins.Feuu
{
    public partial class WizardMiddlePageModbusFlashInverter : InternalWizardPage
    {
        /// <summary>
        /// Looked up on every activation from the selected data's support embedded software ID,
        /// whether or not a device is matched.
        /// </summary>
        private SupportEmbeddedSoftware _SupportEmbeddedSoftware;
        private ASCIIEncoding _oEncoder = new ASCIIEncoding();

        /// <summary>
        /// Shared with the panel: replaced from feuuPanel.DeviceList on activation and written back
        /// on Next and Back.
        /// </summary>
        private List<Selronex.Toolkit.Addins.Feuu.DataObjects.DeviceData> _DeviceDataList = new List<Selronex.Toolkit.Addins.Feuu.DataObjects.DeviceData>();
        /// <summary>
        /// Its IDs decide which parameter, bin and dat records are loaded; replaced from the panel
        /// on activation.
        /// </summary>
        private Addins.Feuu.SelectedInfo _SelectedData = new Addins.Feuu.SelectedInfo();
        /// <summary>
        /// Interval of 10 ms; switched off at construction, on activation, on Next and Back, and by
        /// StopTimers.
        /// </summary>
        private Timer _tmrComError = new Timer(10.0);
        /// <summary>
        /// Interval of 5 ms; switched off at the same points as the error timer.
        /// </summary>
        private Timer _tmrProcessMessageQueue = new Timer(5.0);

        /// <summary>
        /// Closed on Back inside a try block whose catch swallows any exception, so a failed close
        /// does not stop navigation.
        /// </summary>
        private Coms.SerialComs FEUUSerialComs;

        /// <summary>
        /// Sizes the all-0xff buffer built in the constructor; SetActive later overwrites it with
        /// the device's RecordLength, but the buffer and its hash stay at 128 bytes.
        /// </summary>
        private int _blockSize = 128;
        /// <summary>
        /// Block counts are derived in UpdateProgressBar by dividing byte counts by the reported
        /// block size.
        /// </summary>
        private int _totalBlockCount;
        private int _dataBlockCurrentIndex;
        /// <summary>
        /// Threshold for refreshing the time estimate; it advances by 16 blocks each time the label
        /// is rewritten.
        /// </summary>
        private int _lastCheck;
        /// <summary>
        /// Restarted whenever a progress report has done equal to 0, so each file's estimate is
        /// timed from its own start.
        /// </summary>
        private DateTime _startTime = DateTime.Now;

        /// <summary>
        /// Holds 128 bytes of 0xff, filled in the constructor.
        /// </summary>
        private byte[] _FiledataArray;
        /// <summary>
        /// MD5 of the 0xff buffer, computed once and compared against in CompareByteArray.
        /// </summary>
        private byte[] _hashvalue2;
        private List<DataBlock> _DataBlocks = new List<DataBlock>();
        /// <summary>
        /// Its ModbusTimerEnabled is turned off while a flash starts, on completion and on error;
        /// SetlabelError and Next set it to null, and SetActive fetches it again from the panel.
        /// </summary>
        private Selronex.Toolkit.Modbus.MainController.MainController _ModbusController;

        /// <summary>
        /// -1 means no progress report has arrived yet; afterwards it holds the last reported Max,
        /// and a change in Max is taken as the start of the next file.
        /// </summary>
        private int _fileBlockCount = -1;
        private int _fileCount = -1;
        /// <summary>
        /// Stays 1 unless a Gen4 inverter is matched, which sets it to 2.
        /// </summary>
        private int _fileTotalCount = 1;
        /// <summary>
        /// -1 until the first progress report supplies a block size.
        /// </summary>
        private int _currentBlockSize = -1;
        private readonly FEUUPanel feuuPanel;
        private readonly ILoggingService loggingService;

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
        }

        private enum ProcessStatus
        {
            Errored,
            Checksum,
            OpenComs,
            FlashDevice,
            ResetDevice,
            Finished,
        }

        /////////////////////////
        private AbstractModbusDevice _modDevice;
        /// <summary>
        /// Passed to Gen4Inverter.FlashItems; the FlashUpgrade call itself is given
        /// FlashInverter.Bin.
        /// </summary>
        private FlashInverter _FlashType;
        private InverterParameterInformation _InverterParameterInformation;
        /// <summary>
        /// The three file records are set to null at the start of each activation, so a previous
        /// selection's files are not reused when an ID is now empty.
        /// </summary>
        private FileData _InverterParameterFile;
        private FileData _InverterBinFile;
        private FileData _InverterDatFile;
        private InverterEmbeddedSoftware _InverterEmbeddedSoftware;
        ///////////////////////

        /// <summary>
        /// Initializes a new instance of the <see cref="WizardMiddlePageModbusFlashInverter"/> class.
        /// </summary>
        public WizardMiddlePageModbusFlashInverter(
            ref System.Collections.Generic.List<Selronex.Toolkit.Addins.Feuu.DataObjects.DeviceData> deviceDataList,
            ref Addins.Feuu.SelectedInfo selectedData,
            ref Selronex.Toolkit.Modbus.MainController.MainController modbusController,
            FEUUPanel feuuPanel,
            ILoggingService loggingService)
        {
            // Only loggingService is checked; the other arguments are stored as given.
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }
            // Must run before the lines below, which use Banner and the designer controls.
            InitializeComponent();
            _tmrComError.Elapsed += new ElapsedEventHandler(this.tmrComError_Elapsed);
            _tmrProcessMessageQueue.Elapsed += new ElapsedEventHandler(this.tmrProcessMessageQueue_Elapsed);
            _tmrProcessMessageQueue.Enabled = false;
            _tmrComError.Enabled = false;
            // This name is what WizardBack compares with feuuPanel.BackPage and what Next stores
            // as the back page, overriding the designer's name.
            this.Name = "FlashModbusDeviceInverter";
            this.Banner.Title = "Flashing the device";
            this.Banner.Subtitle = @"Please wait while your device is upgraded. Warning do not disconnect the serial cable or close the application! ";
            this.Dock = DockStyle.Fill;
            // Both are replaced from the panel each time the page is activated.
            _DeviceDataList = deviceDataList;
            _SelectedData = selectedData;
            this.waitingControlFlashingDevice.Visible = false;
            this.labelError.Visible = false;
            //Create data block to send to device as flash reset
            _FiledataArray = new byte[_blockSize];
            // Fills every byte with 0xff to form the flash reset block.
            for (int i = 0; i < _FiledataArray.Length; i++)
            {
                _FiledataArray[i] = 0xff;
            }
            _ModbusController = modbusController;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
            //Calculate the hash for flash reset data
            MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
            // Hashed once here so CompareByteArray only has to hash its input.
            _hashvalue2 = provider.ComputeHash(_FiledataArray);
        }

        /// <summary>
        /// Each setter below wraps its control change in TryInvoke rather than touching the control
        /// directly.
        /// </summary>
        private void SetWaitingVisibleOrNot(bool setValue)
        {
            this.TryInvoke(() =>
            {
                this.waitingControlFlashingDevice.Visible = setValue;
            });
        }

        private void SetlabelWait(bool setValue)
        {
            this.TryInvoke(() =>
            {
                this.labelWait.Visible = setValue;
            });
        }

        private void SetLabelFileCount(string text)
        {
            this.TryInvoke(() =>
            {
                this.LabelFileCount.Text = text;
            });
        }

        /// <summary>
        /// Writes to label5, which the designer places beside the file counter with the text "Block
        /// count".
        /// </summary>
        private void SetlabelEstimatedTime(string text)
        {
            this.TryInvoke(() =>
            {
                this.label5.Text = text;
            });
        }

        /// <summary>
        /// Besides showing the red message, this disables the controller's timer and clears
        /// _ModbusController, so after any error the reference stays null until the next
        /// activation.
        /// </summary>
        private void SetlabelError(string text)
        {
            this.TryInvoke(() =>
            {
                this.labelError.Text = text;
                this.labelError.Visible = true;
                this.labelError.ForeColor = System.Drawing.Color.Red;
                _ModbusController.ModbusTimerEnabled = false;
                _ModbusController = null;
            });
        }

        /// <summary>
        /// Changes Enabled, not Visible, of the spinner.
        /// </summary>
        private void SetWaitingControlFlashingDevice(bool setValue)
        {
            this.TryInvoke(() =>
            {
                this.waitingControlFlashingDevice.Enabled = setValue;
            });
        }

        /// <summary>
        /// Showing completion also hides the "Please wait" label, and clearing it shows the label
        /// again.
        /// </summary>
        private void SetCheckBoxFlashingComplete(bool setValue)
        {
            this.TryInvoke(() =>
            {
                this.pictureBoxComplete.Visible = setValue;
                this.labelFlashingComplete.Visible = setValue;
                this.labelWait.Visible = !(setValue);
            });
        }

        private void SetCheckBoxFlashing(bool setValue)
        {
            this.TryInvoke(() =>
            {
                this.pictureBoxFlashing.Visible = setValue;
            });
        }

        private void SetCheckBoxErasing(bool setValue)
        {
            this.TryInvoke(() =>
            {
                this.pictureBoxErasing.Visible = setValue;
            });
        }

        private void SetProgressBarValue(int setValue)
        {
            this.TryInvoke(() =>
            {
                this.progressBarflashing.Value = setValue;
            });
        }

        /// <summary>
        /// Only the progress bar and current block index are reset; the file counters and block
        /// count keep their values.
        /// </summary>
        private void ResetCounters()
        {
            SetProgressBarValue(0);
            _dataBlockCurrentIndex = 0;
        }

        #region Wizard
        /// <summary>
        /// Stops the controller, points the wizard to the parameter page, publishes the list and
        /// selection, records this page as the back page, stops both timers and detaches the device
        /// events.
        /// </summary>
        private void WizardMiddlePageModbusFlashInverter_WizardNext(object sender, WizardPageEventArgs e)
        {
            if (_ModbusController != null)
            {
                _ModbusController.ModbusTimerEnabled = false;
                _ModbusController = null;
            }
            // The string must match the Name of the target page for the wizard to find it.
            e.NewPage = "WizardMiddlePageModbusFlashInverterParameter";
            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;
            feuuPanel.BackPage = this.Name;
            _tmrProcessMessageQueue.Enabled = false;
            _tmrComError.Enabled = false;
            UnSubscribeEvents();
        }

        /// <summary>
        /// Closes the serial port, picks the back page, returns state to the panel, clears
        /// counters, stops timers, restores cores and detaches events.
        /// </summary>
        private void WizardMiddlePageModbusFlashInverter_WizardBack(object sender, WizardPageEventArgs e)
        {
            try
            {
                FEUUSerialComs.ClosePort();
            }
            catch { }
            // Going back moves to the page stored in the panel, if one is set and is not this page.
            // Otherwise it stays with the wizard's default.
            if (feuuPanel.BackPage != String.Empty && feuuPanel.BackPage != this.Name)
            {
                e.NewPage = feuuPanel.BackPage;
            }
            feuuPanel.DeviceList = _DeviceDataList;
            feuuPanel.SelectedDeviceInformation = _SelectedData;
            // ResetEquipment calls feuuPanel.RestoreCores.
            ResetCounters();
            _tmrProcessMessageQueue.Enabled = false;
            _tmrComError.Enabled = false;
            ResetEquipment();
            UnSubscribeEvents();
        }

        /// <summary>
        /// Rebuilds the page from the panel's state and, when everything needed is present, starts
        /// the upgrade before returning.
        /// </summary>
        private void WizardMiddlePageModbusFlashInverter_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ResetCounters();
            this.pictureBoxChecksum.Visible = false;
            this.pictureBoxComplete.Visible = false;
            this.pictureBoxFlashing.Visible = false;
            this.pictureBoxOpenComs.Visible = false;
            this.pictureBoxErasing.Visible = false;
            labelError.Text = "";
            labelError.Visible = false;
            _tmrComError.Enabled = false;
            _tmrProcessMessageQueue.Enabled = false;
            // These reads must come before the file lookups, because the IDs used there come from
            // _SelectedData.
            _DeviceDataList = feuuPanel.DeviceList;
            _SelectedData = feuuPanel.SelectedDeviceInformation;
            _ModbusController = feuuPanel.ModbusController;


            _FlashType = feuuPanel.FlashInverterType;
            _FlashType = FlashInverter.All;
            _InverterParameterFile = null;
            _InverterBinFile = null;
            _InverterDatFile = null;
            // Guid.Empty means nothing was selected; the file stays null and the Gen4 path then
            // reports "Unable to load selected software."
            if (_SelectedData.InverterParameterInformationID != Guid.Empty)
            {
                _InverterParameterInformation = InverterParameterInformationBL.GetInverterParameterInformationByID(_SelectedData.InverterParameterInformationID);
                _InverterParameterFile = FileDataBL.GetFileByID(_InverterParameterInformation.FileDataID);
            }

            if (_SelectedData.InverterEmbeddedSoftwareID != Guid.Empty)
            {
                _InverterEmbeddedSoftware = InverterEmbeddedSoftwareBL.GetInverterEmbeddedSoftwareByID(_SelectedData.InverterEmbeddedSoftwareID);
                _InverterBinFile = FileDataBL.GetFileByID(_InverterEmbeddedSoftware.BinFileLink);
                _InverterDatFile = FileDataBL.GetFileByID(_InverterEmbeddedSoftware.DatFileLink);
            }


            _modDevice = null;
            // Only the first checked entry is searched: the outer break runs after the inner loop
            // whether or not a device matched. With A unchecked, B and C checked, only B is
            // matched against the controller's devices.
            foreach (Selronex.Toolkit.Addins.Feuu.DataObjects.DeviceData dd in _DeviceDataList)
            {
                if (dd.Checked)
                {
                    foreach (AbstractModbusDevice d in _ModbusController.Devices)
                    {
                        // An exception while reading one device's properties skips that device and
                        // moves to the next.
                        try
                        {
                            /*
                            this checks if the modbus interface we have created connected to the correct slave and also has the right software installed on that interface.
                            The installed software check is required as the Evolution interface reports the software code of the software selected on the primary page LB,
                            which is determined by the left hand list item not the connected software.  
                            */
                            if (d.SlaveAddress == dd.BaseParameterID && d.SoftwareCode == dd.InstalledSoftware)
                            {
                                //This action will find the correct Modbus Object and store it in the global variable.
                                _modDevice = d;
                                string fileTypeIdString = d.FileTypeIdString;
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

            // All wizard buttons and Cancel are disabled while the flash runs; DisplayError or
            // Complete later re-enable Back or Next.
            base.SetWizardButtons(WizardButtons.NoButton);
            base.EnableCancelButton(false);
            this.waitingControlFlashingDevice.Visible = true;

            //get the Support embedded software for details of the parameter set.
            _SupportEmbeddedSoftware = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(_SelectedData.SupportEmbeddedSoftwareID);

            // _modDevice is cleared before the search on each activation, so a match from an
            // earlier visit is not used; if no device matched, an error is shown.
            if (_modDevice != null)
            {
                // The type is recognised by its lowercased class name before the cast to
                // Gen4Inverter.
                if (_modDevice.GetType().Name.ToLower() == "gen4inverter")
                {
                    ((Gen4Inverter)_modDevice).FlashItems = _FlashType;
                    // Two files are counted for the "File n of m" label.
                    _fileTotalCount = 2;
                    // All three file records and their data must be present; otherwise nothing is
                    // sent and an error is shown.
                    if (_InverterParameterFile != null && _InverterBinFile != null && _InverterDatFile != null)
                    {
                        if (_InverterParameterFile.Data != null && _InverterBinFile.Data != null && _InverterDatFile.Data != null)
                        {
                            ((Gen4Inverter)_modDevice).ParameterSet = _InverterParameterFile.Data;
                            ((Gen4Inverter)_modDevice).BinFileData = _InverterBinFile.Data;
                            ((Gen4Inverter)_modDevice).DataFileData = _InverterDatFile.Data;

                            // Describes the bin file as coming from the database, with an empty
                            // name and no path.
                            SoftwareFileInfo sfi = new SoftwareFileInfo();
                            sfi.DataFromDatabase = true;
                            sfi.Name = "";
                            sfi.Path = null;
                            sfi.TimeStamp = _InverterBinFile.TimeStamp;
                            sfi.Data = _InverterBinFile.Data;
                            sfi.SoftwareID = _SelectedData.InverterEmbeddedSoftwareID;
                            sfi.Module = _SelectedData.Module;
                            sfi.FileTypeID = _InverterBinFile.GUID;

                            // RecordLengthMax is false under the CLEMS system setting and true
                            // otherwise; RecordLength is read after this, so the setting is
                            // applied before the block size is taken.
                            if (Selronex.Toolkit.Modules.Modbus.Settings.ModbusSystemCom == Selronex.Toolkit.Modules.Modbus.ModbusSystemSetting.CLEMS)
                            {
                                _modDevice.RecordLengthMax = false;
                            }
                            else
                            {
                                _modDevice.RecordLengthMax = true;
                            }
                            _blockSize = _modDevice.RecordLength;
                            this.pictureBoxChecksum.Visible = true;
                            this.pictureBoxOpenComs.Visible = true;
                            // Events are attached before FlashUpgrade so the first init and
                            // progress events are caught.
                            SubscribeEvents();
                            //Wait for the device busy flag to be reset before starting the upgrade.

                            int busyRetryCount = 1;
                            bool upgradeStarted = false;
                            _ModbusController.ModbusTimerEnabled = false;
                            // The count starts at 1 and the post-increment is tested against 10,
                            // so this makes at most 9 checks, about 0.9 s of sleeping on the UI
                            // thread. If the device stays busy the whole time, no upgrade is
                            // started and an error is shown. In FlashUnit the count starts at 0,
                            // which gives 10 checks.
                            while (busyRetryCount++ < 10)
                            {
                                if (!_modDevice.IsBusy)
                                {
                                    // Only the bin file is passed as the item to flash here.
                                    _modDevice.FlashUpgrade(sfi, FlashInverter.Bin);
                                    upgradeStarted = true;
                                    break;
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(100);
                                }
                            }
                            _ModbusController.ModbusTimerEnabled = true;
                            if (!upgradeStarted)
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
                DisplayError("Problem with the selected Modbus device.");
            }

        }

        /// <summary>
        /// Starts a bin upgrade with a SoftwareFileInfo marked as not from the database, with empty
        /// IDs and module, using the one-argument FlashUpgrade and ten busy checks.
        /// </summary>
        private void FlashUnit()
        {
            ResetCounters();
            this.pictureBoxComplete.Visible = false;
            this.pictureBoxFlashing.Visible = false;
            labelError.Text = "";
            labelError.Visible = false;
            SoftwareFileInfo _SoftwareFileInfo = new SoftwareFileInfo();
            _SoftwareFileInfo.DataFromDatabase = false;
            // GetFileName of an empty string gives an empty string, and GetDirectoryName of a root
            // path gives null.
            _SoftwareFileInfo.Name = System.IO.Path.GetFileName("");
            _SoftwareFileInfo.Path = System.IO.Path.GetDirectoryName(@"c:\");
            _SoftwareFileInfo.Data = _InverterBinFile.Data;
            // new Guid() is the same value as Guid.Empty.
            _SoftwareFileInfo.SoftwareID = new Guid();
            _SoftwareFileInfo.Module = "";
            _SoftwareFileInfo.FileTypeID = new Guid();
            // Modbus polling is paused while the busy flag is checked and the upgrade is started,
            // then resumed.
            _ModbusController.ModbusTimerEnabled = false;
            int busyRetryCount = 0;

            while (busyRetryCount++ < 10)
            {
                if (!_modDevice.IsBusy)
                {
                    _modDevice.FlashUpgrade(_SoftwareFileInfo);
                    break;
                }
                else
                {
                    System.Threading.Thread.Sleep(100);
                }
            }

            _ModbusController.ModbusTimerEnabled = true;
        }

        private void SubscribeEvents()
        {
            // With no matched device there is nothing to attach.
            if (_modDevice != null)
            {
                _modDevice.FlashInitComplete += modbusInitCompleted;
                _modDevice.FlashProgress += modbusProgress;
                _modDevice.FlashCompleted += modbusCompleted;
            }
        }

        /// <summary>
        /// Called on Next, Back and completion so the device's later events no longer reach this
        /// page.
        /// </summary>
        private void UnSubscribeEvents()
        {
            if (_modDevice != null)
            {
                _modDevice.FlashInitComplete -= modbusInitCompleted;
                _modDevice.FlashProgress -= modbusProgress;
                _modDevice.FlashCompleted -= modbusCompleted;
            }
        }

        /// <summary>
        /// On success, shows the completion tick, fills the bar and enables Next; on failure, shows
        /// the reason with only Back enabled. In both cases the controller's timer is stopped if
        /// the reference still exists and the events are detached.
        /// </summary>
        private void modbusCompleted(object sender, PassFailEventArgs e)
        {

            if (e.Success)
            {
                SetCheckBoxFlashingComplete(true);
                // With done equal to max, the block index equals the block total, so the estimate
                // text shows every block downloaded.
                UpdateProgressBar(100.0, _fileBlockCount, _fileBlockCount, _currentBlockSize);
                SetlabelEstimatedTime("Finished.");
            }
            else
            {
                if (e != null)
                {
                    DisplayError(e.FailureReason);

                }
                else
                {
                    DisplayError("An unspecified error occurred please try again.");
                }
            }
            // DisplayError has already cleared the controller on the failure path, so this check
            // is needed there.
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
        /// A change in e.Max marks a new file. For example, a first report with Max 4096 shows
        /// "File 1 of 2"; a later report with Max 1024 shows "File 2 of 2"; any further change
        /// keeps 2, because the count is capped at _fileTotalCount.
        /// </summary>
        private void modbusProgress(object sender, ProgressEventArgs e)
        {
            if (_fileBlockCount == -1)
            {
                _fileCount = 1;
                _fileBlockCount = e.Max;
                SetLabelFileCount(String.Format("File {0} of {1}", _fileCount, _fileTotalCount));
            }
            else
            {
                if (_fileBlockCount != e.Max)
                {
                    if (_fileCount < _fileTotalCount)
                    {
                        _fileCount += 1;
                    }
                    _fileBlockCount = e.Max;
                    SetLabelFileCount(String.Format("File {0} of {1}", _fileCount, _fileTotalCount));
                }
            }
            // The bar shows the reported percentage, while done and max feed the block count and
            // time estimate.
            UpdateProgressBar(e.PercentageDone, e.Done, e.Max, e.BlockSize);
            SetCheckBoxFlashing(true);
        }

        /// <summary>
        /// Init completion ticks both the erasing and upgrading steps together.
        /// </summary>
        private void modbusInitCompleted(object sender, PassFailEventArgs e)
        {
            SetCheckBoxErasing(true);
            SetCheckBoxFlashing(true);
        }

        /// <summary>
        /// Order: hide the spinner, show the message (which also stops and drops the controller),
        /// restore the panel's cores, then enable only Back.
        /// </summary>
        private void DisplayError(string Error)
        {
            SetWaitingVisibleOrNot(false);
            SetlabelError(String.Format("Error: {0}", Error));
            ResetEquipment();
            this.TryInvoke(() => base.SetWizardButtons(WizardButtons.BackButton));
        }

        /// <summary>
        /// Fills the bar, changes the subtitle and enables only Next.
        /// </summary>
        private void Complete()
        {
            SetWaitingVisibleOrNot(false);
            UpdateProgressBar(100.0, _fileBlockCount, _fileBlockCount, _currentBlockSize);
            this.TryInvoke(() =>
            {
                this.Banner.Subtitle = "Upgrade Complete press next to continue.";
                base.SetWizardButtons(WizardButtons.NextButton);
            });
        }

        /// <summary>
        /// Calls SetWizardButtons directly rather than through TryInvoke, so it must be called on
        /// the UI thread.
        /// </summary>
        private void EnableWizardButtons()
        {
            base.SetWizardButtons(WizardButtons.BackButton);
            SetWaitingControlFlashingDevice(false);
            SetlabelWait(false);
        }

        #endregion Wizard

        #region Unit Communications

        /// <summary>
        /// Hands restoration of the device's cores to the panel.
        /// </summary>
        private void ResetEquipment()
        {
            feuuPanel.RestoreCores();
        }

        #endregion Unit Communications

        #region Timers

        private void StopTimers()
        {
            _tmrComError.Enabled = false;
            _tmrProcessMessageQueue.Enabled = false;
        }

        public void tmrComError_Elapsed(object sender, ElapsedEventArgs e)
        {

        }

        public void tmrProcessMessageQueue_Elapsed(object sender, ElapsedEventArgs e)
        {

        }

        #endregion Timers

        #region Helper Methodes

        /// <summary>
        /// Hashes the input with MD5 and compares it byte by byte with the hash of the 128-byte
        /// 0xff block, stopping at the first difference. It returns true only when the hashes
        /// match, meaning the input has the same content as that block; both hashes are 16 bytes,
        /// so the loop runs at most 16 times.
        /// </summary>
        private bool CompareByteArray(Byte[] Input)
        {
            MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
            byte[] compareerror = provider.ComputeHash(Input);

            int i = 0;
            bool Equal = true;

            do
            {
                if (compareerror[i] != _hashvalue2[i])
                {
                    Equal = false;
                    break;
                }
                i++;
            } while (i < compareerror.Length);

            return Equal;
        }

        /// <summary>
        /// Rewrites the label only when the current block index passes _lastCheck. For example,
        /// after 60 s at block 32 of 512 with _lastCheck at 16, the estimate is 60 / 32 × 480 = 900
        /// s, which is 15 minutes. _lastCheck becomes 32, and 12 is returned whenever no estimate
        /// was made.
        /// </summary>
        private double WorkOutTimeLeft()
        {
            double estimatedTimed = 12;
            int minutes = 1;
            int blockcnt = _dataBlockCurrentIndex;

            if (_dataBlockCurrentIndex > _lastCheck)
            {
                SetCheckBoxFlashing(true);
                _lastCheck = _lastCheck + 16;
                TimeSpan k = (DateTime.Now).Subtract(_startTime);
                estimatedTimed = ((k.TotalSeconds) / (_dataBlockCurrentIndex)) * (_totalBlockCount - _dataBlockCurrentIndex);
                estimatedTimed = estimatedTimed / 60;
                // Convert.ToInt32 rounds to the nearest whole minute, and anything under one is
                // shown as 1.
                minutes = Convert.ToInt32(estimatedTimed);
                if (minutes <= 0)
                {
                    minutes = 1;
                }
                // Once the index passes the total, the label shows the total and 0 minutes.
                if (_dataBlockCurrentIndex > _totalBlockCount)
                {
                    blockcnt = _totalBlockCount;
                    minutes = 0;
                }
                SetlabelEstimatedTime("Estimated time left is " + minutes.ToString() + " minutes. " + blockcnt.ToString() + " of " + _totalBlockCount.ToString() + " blocks downloaded.");
            }

            return estimatedTimed;
        }

        /// <summary>
        /// Turns byte counts into block counts by integer division, e.g. done 8192 and max 65536
        /// with blockSize 128 give block 64 of 512. A blockSize of 0 throws DivideByZeroException,
        /// which the catch swallows, leaving the bar unchanged.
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
            catch { }
            // The reset comes after the estimate, so the next file's timing starts from this zero
            // report.
            if (done == 0)
            {
                _lastCheck = 0;
                _startTime = DateTime.Now;

            }
        }

        /// <summary>
        /// Unlike the shared _oEncoder, this makes a new encoder on each call; characters outside
        /// ASCII become '?'.
        /// </summary>
        private byte[] StrToByteArray(string str)
        {
            return new ASCIIEncoding().GetBytes(str);
        }
        #endregion
    }
}
