/*
 * Runs one step of a wizard that flashes a parameter file to an inverter over Modbus and reports
 * progress on screen. On activation the page reads the chosen software and device list from the
 * shared FEUUPanel, fetches the stored files, finds the checked device among the controller's
 * devices, hands the files to it as a Gen4Inverter and calls FlashUpgrade. From then on the
 * device's FlashInitComplete, FlashProgress and FlashCompleted events drive the page: ticks, the
 * progress bar, the file and time labels, and finally the error or completion state. The Next and
 * Back handlers stop the controller's timer or restore the panel's cores, write the page state
 * back to the panel and unhook the device events.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Timers;
using System.IO;
using System.Text;
using System.Threading;
using Selronex.Toolkit.Common.Extensions;
using Selronex.Toolkit.Wizard.Ui;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using Selronex.Toolkit.Modbus.FeuuEngine;
using Selronex.Toolkit.Modbus.MainController;
using Selronex.Toolkit.Modules.Modbus;
using Selronex.Toolkit.Addins.Feuu.Business;

using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.Feuu
{
	public class WizardMiddlePageModbusFlashInverterParameter : InternalWizardPage
	{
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
			Finished
		}
		
		/// <summary>
		/// Shared ASCII encoder, kept alongside StrToByteArray, which builds its own.
		/// </summary>
		private ASCIIEncoding _oEncoder = new ASCIIEncoding();
		private SupportEmbeddedSoftware _SupportEmbeddedSoftware;

		private Coms.SerialComs FEUUSerialComs;
		
		/// <summary>
		/// Block counts derived in UpdateProgressBar by dividing byte counts by the block size;
		/// WorkOutTimeLeft reads them.
		/// </summary>
		private int _totalBlockCount;
		
		/// <summary>
		/// Block index past which WorkOutTimeLeft next refreshes its estimate. It steps by 16 and
		/// returns to 0 whenever a progress report has zero bytes done.
		/// </summary>
		private int _lastCheck;
		
		/// <summary>
		/// A block of _blockSize bytes, all 0xFF, whose MD5 hash is kept in _hashvalue2 for
		/// CompareByteArray.
		/// </summary>
		private byte[] _FiledataArray;
		
		private byte[] _hashvalue2;
		
		private List<DeviceData> _DeviceDataList = new List<DeviceData>();
		
		/// <summary>
		/// Current block index used by the time estimate; ResetCounters sets it back to 0.
		/// </summary>
		private int _dataBlockCurrentIndex;
		private SelectedInfo _SelectedData = new SelectedInfo();
		private Selronex.Toolkit.Modbus.MainController.MainController _ModbusController;

		/// <summary>
		/// System.Timers.Timer intervals are in milliseconds, so these fire every 10 ms and 5 ms
		/// when enabled. Both are created disabled and every handler on this page turns them off
		/// again.
		/// </summary>
		private System.Timers.Timer _tmrComError = new System.Timers.Timer(10);
		private System.Timers.Timer _tmrProcessMessageQueue = new System.Timers.Timer(5);
		/// <summary>
		/// Starts at 128 and sizes _FiledataArray in the constructor. SetActive then replaces it
		/// with the device's RecordLength before flashing.
		/// </summary>
		private int _blockSize = 128;
		private List<DataBlock> _DataBlocks = new List<DataBlock>();

		private readonly FEUUPanel feuuPanel;

		private readonly ILoggingService loggingService;
		
		/// <summary>
		/// The ref arguments are only copied into fields here. SetActive reloads the same values
		/// from feuuPanel each time the page is shown, so the panel's values are the ones the flash
		/// uses.
		/// </summary>
		public WizardMiddlePageModbusFlashInverterParameter(
			ref List<DeviceData> deviceDataList,
			ref SelectedInfo selectedData,
			ref Selronex.Toolkit.Modbus.MainController.MainController modbusController,
			 FEUUPanel feuuPanel,
			 ILoggingService loggingService
		)
		{
			// Only loggingService is checked for null; the other arguments are stored as given.
			if (loggingService == null)
			{
				throw new ArgumentNullException("loggingService");
			}

			InitializeComponent();
			
			// Both timers are System.Timers timers, so their Elapsed handlers run on a thread-pool
			// thread rather than the UI thread.
			this._tmrComError.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrComError_Elapsed);
			this._tmrProcessMessageQueue.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrProcessMessageQueue_Elapsed);
			
			this._tmrProcessMessageQueue.Enabled = false;
			this._tmrComError.Enabled = false;
			
			this.Name = "WizardMiddlePageModbusFlashInverterParameter";

			Banner.Title = "Flashing the Inverter Parameter file";
			Banner.Subtitle = "Please wait while your device is upgraded. Warning do not disconnect the serial cable or close the application! ";
			this.Dock = DockStyle.Fill;
			
			_DeviceDataList = deviceDataList;
			this._SelectedData = selectedData;
			this.waitingControlFlashingDevice.Visible = false;
			this.labelError.Visible = false;
			// The buffer is sized from _blockSize while it is still 128, so its length and hash do
			// not follow later block-size changes.
			this._FiledataArray = new byte[this._blockSize];
			
			for(int i = 0; i < this._FiledataArray.Length; i++)
			{
				this._FiledataArray[i] = 0xFF;
			}
			
			this._ModbusController = modbusController;
			this.feuuPanel = feuuPanel;

			this.loggingService = loggingService;

			// Hashes the 0xFF-filled buffer once, so each CompareByteArray call only has to hash
			// its input.
			this._hashvalue2 = (new MD5CryptoServiceProvider()).ComputeHash(this._FiledataArray);
		}

		private void SetWaitingVisibleOrNot(bool setValue)
		{
			this.TryInvoke
			(
				() =>
				{
					this.waitingControlFlashingDevice.Visible = setValue;
				}
			);
		}

		private void SetlabelWait(bool setValue)
		{
			this.TryInvoke
			(
				() =>
				{
					this.labelWait.Visible = setValue;
				}
			);
		}

		private void SetLabelFileCount(string text)
		{
			this.TryInvoke
			(
				() =>
				{
					this.LabelFileCount.Text = text;
				}
			);
		}

		private void SetlabelEstimatedTime(string text)
		{
			this.TryInvoke
			(
				() =>
				{
					this.label5.Text = text;
				}
			);
		}
		
		/// <summary>
		/// Besides showing the error, this turns off the controller's polling and drops the
		/// reference. Later checks on _ModbusController, such as the ones in modbusCompleted and
		/// WizardNext, then skip the controller.
		/// </summary>
		private void SetlabelError(string text)
		{
			this.TryInvoke
			(
				() =>
				{
					this.labelError.Text = text;
					this.labelError.Visible = true;
					this._ModbusController.ModbusTimerEnabled = false;
					this._ModbusController = null;
				}
			);
		}
		
		private void SetWaitingControlFlashingDevice(bool setValue)
		{
			this.TryInvoke(() => 
			{
				this.waitingControlFlashingDevice.Enabled = setValue;
			});
		}
		
		/// <summary>
		/// The wait label is hidden exactly when the completion tick and label are shown, and the
		/// reverse.
		/// </summary>
		private void SetCheckBoxFlashingComplete(bool setValue)
		{
			this.TryInvoke(() => 
			{
				this.pictureBoxComplete.Visible = setValue;
				this.labelFlashingComplete.Visible = setValue;
				this.labelWait.Visible = !setValue;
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
		/// Only the bar and the current block index are cleared. The file counters and _lastCheck
		/// keep their values.
		/// </summary>
		private void ResetCounters()
		{
			this.SetProgressBarValue(0);
			this._dataBlockCurrentIndex = 0;
		}

		/// <summary>
		/// Sends the wizard to "WizardCompletePage" after stopping and releasing the controller and
		/// disabling ModbusSingleton. The lists go back into the panel, and this page's name is
		/// stored as BackPage so a later page can route back here.
		/// </summary>
		void WizardMiddlePageModbusFlashInverterPrameter_WizardNext(object sender, WizardPageEventArgs e)
		{
			if (this._ModbusController != null)
			{
				this._ModbusController.ModbusTimerEnabled = false;
				this._ModbusController = null;
			}

			e.NewPage = "WizardCompletePage";
			ModbusSingleton.Enabled = false;

			this.feuuPanel.DeviceList = this._DeviceDataList;
			this.feuuPanel.SelectedDeviceInformation = this._SelectedData;
			this.feuuPanel.BackPage = this.Name;

			this._tmrProcessMessageQueue.Enabled = false;
			this._tmrComError.Enabled = false;
		
			// Unhooking here stops a late FlashCompleted or FlashProgress event from updating this
			// page after it has been left.
			UnSubscribeEvents();
		}

		/// <summary>
		/// Leaving backwards ignores any exception from closing the serial port so navigation still
		/// goes ahead. It then stops both timers, restores the panel's cores and unhooks the device
		/// events.
		/// </summary>
		void WizardMiddlePageModbusFlashInverterPrameter_WizardBack(object sender, WizardPageEventArgs e)
		{
			try
			{
				this.FEUUSerialComs.ClosePort();
			}
			catch
			{
			}

			// If the panel has no back page recorded, or names this page, the wizard's default
			// target stays in place.
			if (this.feuuPanel.BackPage != string.Empty && this.feuuPanel.BackPage != this.Name)
			{
				e.NewPage = this.feuuPanel.BackPage;
			}

			this.feuuPanel.DeviceList = this._DeviceDataList;
			this.feuuPanel.SelectedDeviceInformation = this._SelectedData;
			
			ResetCounters();

			this._tmrProcessMessageQueue.Enabled = false;
			this._tmrComError.Enabled = false;
			
			ResetEquipment();
			UnSubscribeEvents();
		}

		private AbstractModbusDevice _modDevice;
		private FlashInverter _FlashType;
		private InverterParameterInformation _InverterParameterInformation;
		private FileData _InverterParameterFile;
		private FileData _InverterBinFile;
		private FileData _InverterDatFile;
		private InverterEmbeddedSoftware _InverterEmbeddedSoftware;
		private bool _DualMasterInverter;
		private bool _DualBoosterInverter;

		void WizardMiddlePageModbusFlashInverterPrameter_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Clears the progress and every status tick so a second visit starts from a blank
			// screen.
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

			// Pulls the current selection, controller, flash type and dual-drive flags from the
			// shared panel, which is how earlier wizard pages pass their choices here.
			this._DeviceDataList = feuuPanel.DeviceList;
			this._SelectedData = feuuPanel.SelectedDeviceInformation;
			this._ModbusController = this.feuuPanel.ModbusController;
			this._FlashType = this.feuuPanel.FlashInverterType;
			this._DualMasterInverter = this.feuuPanel.MasterDualDrive;
			this._DualBoosterInverter = this.feuuPanel.BoosterDualDrive;

			// An empty ID means nothing was chosen, and the matching file field is then left
			// empty.
			_InverterParameterFile = null;
			_InverterBinFile = null;
			_InverterDatFile = null;
			if (_SelectedData.InverterParameterInformationID != Guid.Empty)
			{
				_InverterParameterInformation = InverterParameterInformationBL.GetInverterParameterInformationByID(this._SelectedData.InverterParameterInformationID);
				_InverterParameterFile = FileDataBL.GetFileByID(_InverterParameterInformation.FileDataID);
			}
			if (_SelectedData.InverterEmbeddedSoftwareID != Guid.Empty)
			{
				_InverterEmbeddedSoftware = InverterEmbeddedSoftwareBL.GetInverterEmbeddedSoftwareByID(this._SelectedData.InverterEmbeddedSoftwareID);
				_InverterBinFile = FileDataBL.GetFileByID(_InverterEmbeddedSoftware.BinFileLink);
				_InverterDatFile = FileDataBL.GetFileByID(_InverterEmbeddedSoftware.DatFileLink);
			}

			_modDevice = null;
			// Only the first checked entry in the list is used. The break at the end of its block
			// leaves the outer loop whether or not a matching device was found.
			foreach (var d in _DeviceDataList)
			{
				if (d.Checked == true)
				{
					foreach (var device in this._ModbusController.Devices)
					{
						// An exception while reading one device's properties skips that device and
						// moves on to the next.
						try
						{
							if (device.SlaveAddress == d.BaseParameterID)
							{
								// For the main inverter a matching slave address is enough. Other
								// flash types also need the device's SoftwareCode to equal the
								// entry's InstalledSoftware.
								if (_FlashType == FlashInverter.MainInverter)
								{
									_modDevice = device;

									var filetype = device.FileTypeIdString;

									break;
								}
								else
								{
									if (device.SoftwareCode == d.InstalledSoftware)
									{
										_modDevice = device;

										var filetype = device.FileTypeIdString;

										break;
									}
								}
							}
						}
						catch { }
					}

					break;
				}
			}

			// No wizard buttons and no cancel while flashing. DisplayError and Complete bring Next
			// back.
			this.SetWizardButtons(WizardButtons.None);
			this.EnableCancelButton(false);
			this.waitingControlFlashingDevice.Visible = true;

			this._SupportEmbeddedSoftware = SupportEmbeddedSoftwareBL.GetSupportEmbeddedSoftwareByID(this._SelectedData.SupportEmbeddedSoftwareID);

			if (_modDevice != null)
			{
				// Compares the runtime type name in lower case, so only a device whose class is
				// named Gen4Inverter, in any letter case, gets flashed.
				if (_modDevice.GetType().Name.ToLower() == "gen4inverter")
				{
					((Gen4Inverter)_modDevice).FlashItems = _FlashType;

					((Gen4Inverter)_modDevice).ParameterSet = _InverterParameterFile == null ? null : _InverterParameterFile.Data;
					((Gen4Inverter)_modDevice).BinFileData = _InverterBinFile == null ? null : _InverterBinFile.Data;
					((Gen4Inverter)_modDevice).DataFileData = _InverterDatFile == null ? null : _InverterDatFile.Data;
					((Gen4Inverter)_modDevice).DualMaster = false;
					
					// One file is reported, so the progress label reads "File 1 of 1".
					_fileTotalCount = 1;

					// All three file records and their data must be present. The parameter and
					// data-file bytes were already given to the device above, and the bin file's
					// bytes and time stamp go into the SoftwareFileInfo.
					if (_InverterParameterFile != null && _InverterBinFile != null && _InverterDatFile != null && _InverterParameterFile.Data != null && _InverterBinFile.Data != null && _InverterDatFile.Data != null)
					{
						SoftwareFileInfo s = new SoftwareFileInfo();
						s.DataFromDatabase = true;
						s.Name = string.Empty;
						s.Path = null;

						s.TimeStamp = _InverterBinFile.TimeStamp;

						s.Data = _InverterBinFile.Data;

						s.SoftwareID = this._SelectedData.InverterEmbeddedSoftwareID;
						s.Module = this._SelectedData.Module;
						s.FileTypeID = _InverterBinFile.GUID;

						// RecordLengthMax is set before RecordLength is read, so the block size
						// used for the progress maths is taken after the IP-or-serial choice is
						// made.
						if (Settings.ModbusSystemCom == ModbusSystemSetting.ComsOverIp)
						{
							this._modDevice.RecordLengthMax = false;
						}
						else
						{
							this._modDevice.RecordLengthMax = true;
						}
						this._blockSize = this._modDevice.RecordLength;

						this.pictureBoxChecksum.Visible = true;
						this.pictureBoxOpenComs.Visible = true;

						// Handlers are hooked before FlashUpgrade so that no init, progress or
						// completion event is missed.
						this.SubscribeEvents();

						// Starting at 1, the loop body runs for the values 1 to 9, which gives
						// nine busy checks.
						int iRetryAttempt = 1;
						bool bFlashStarted = false;
						// The controller's polling timer is off while the busy checks and the
						// start call run. It is switched back on afterwards whether or not the
						// flash started.
						this._ModbusController.ModbusTimerEnabled = false;
						// This waits up to 100 ms between tries while the device is busy. If the
						// device is still busy after the last try, FlashUpgrade is never called
						// and an error is shown.
						while (iRetryAttempt++ < 10)
						{
							if (!_modDevice.IsBusy)
							{
								// ParameterFile is named as the item to flash, while FlashItems
								// above holds the type chosen on the panel.
								this._modDevice.FlashUpgrade(s, FlashInverter.ParameterFile);
								bFlashStarted = true;
								break;
							}
							else
							{
								System.Threading.Thread.Sleep(100);
							}
						}
						this._ModbusController.ModbusTimerEnabled = true;

						if (!bFlashStarted)
						{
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
				this.DisplayError("Unable to find the selected Modbus device.");
			}

		}

		/// <summary>
		/// Starts a flash of the bin file's bytes only, with a blank name, an empty module and
		/// empty GUIDs. Starting the counter at 0 gives up to ten busy checks 100 ms apart, and
		/// nothing reports when every check finds the device busy.
		/// </summary>
		private void FlashUnit()
		{
			ResetCounters();

			this.pictureBoxComplete.Visible = false;
			this.pictureBoxFlashing.Visible = false;
			this.labelError.Text = "";
			this.labelError.Visible = false;

			SoftwareFileInfo s = new SoftwareFileInfo();
			s.DataFromDatabase = false;
			s.Name = Path.GetFileName("");
			s.Path = Path.GetDirectoryName(@"c:\");
			s.Data = _InverterBinFile.Data;

			s.SoftwareID = new Guid();
			s.Module = "";
			s.FileTypeID = new Guid();

			int iRetryAttempt = 0;
			this._ModbusController.ModbusTimerEnabled = false;
			while (iRetryAttempt++ < 10)
			{
				if (!_modDevice.IsBusy)
				{
					this._modDevice.FlashUpgrade(s);
					break;
				}
				else
				{
					System.Threading.Thread.Sleep(100);
				}
			}
			this._ModbusController.ModbusTimerEnabled = true;

		}

		/// <summary>
		/// SubscribeEvents and UnSubscribeEvents are paired. Each call of SubscribeEvents adds
		/// another copy of the three handlers.
		/// </summary>
		private void SubscribeEvents()
		{
			if(this._modDevice != null)
			{
				this._modDevice.FlashInitComplete += new EventHandler<PassFailEventArgs>(modbusInitCompleted);
				this._modDevice.FlashProgress += new EventHandler<ProgressEventArgs>(modbusProgress);
				this._modDevice.FlashCompleted += new EventHandler<PassFailEventArgs>(modbusCompleted);
			}
		}
		
		/// <summary>
		/// Removing a newly created delegate works because delegates compare equal when their
		/// target and method match.
		/// </summary>
		private void UnSubscribeEvents()
		{
			if (this._modDevice != null)
			{
				this._modDevice.FlashInitComplete -= new EventHandler<PassFailEventArgs>(modbusInitCompleted);
				this._modDevice.FlashProgress -= new EventHandler<ProgressEventArgs>(modbusProgress);
				this._modDevice.FlashCompleted -= new EventHandler<PassFailEventArgs>(modbusCompleted);
			}
		}

		/// <summary>
		/// -1 means no progress has been reported yet. The first FlashProgress event replaces it
		/// with that event's Max.
		/// </summary>
		int _fileBlockCount = -1;
		int _fileCount = -1;
		int _fileTotalCount = 1;

		/// <summary>
		/// The completion handler may be raised off the UI thread. That is why every control update
		/// goes through the TryInvoke helpers, including the Banner and button calls in Complete.
		/// </summary>
		private void modbusCompleted(object sender, PassFailEventArgs e)
		{
			if (e.Success)
			{
				SetCheckBoxFlashingComplete(true);
				// Forces the bar to 100 percent, using the last reported byte total as both done
				// and max.
				UpdateProgressBar(100, _fileBlockCount, _fileBlockCount, _currentBlockSize);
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

			// The controller can already be null if SetlabelError ran first, so it is checked
			// before its timer is stopped.
			if (this._ModbusController != null)
			{
				this._ModbusController.ModbusTimerEnabled = false;
			}

			UnSubscribeEvents();

			if (e.Success)
			{
				this.Complete();
			}
		}

		/// <summary>
		/// The last block size from a progress event, reused when completion redraws the bar. It is
		/// -1 before any progress event arrives.
		/// </summary>
		int _currentBlockSize = -1;
		private void modbusProgress(object sender, ProgressEventArgs e)
		{
			// The first event fixes the total for file 1. A later event with a different Max
			// counts as a new file, up to _fileTotalCount. For example, with a total of 1, a Max
			// that changes from 4096 to 8192 leaves the label at "File 1 of 1".
			if (_fileBlockCount == -1)
			{
				_fileCount = 1;
				_fileBlockCount = e.Max;
				this.SetLabelFileCount(String.Format("File {0} of {1}", _fileCount, _fileTotalCount));
			}

			if (_fileBlockCount != e.Max)
			{
				if (_fileCount < _fileTotalCount)
				{
					_fileCount++;
				}
				_fileBlockCount = e.Max;
				this.SetLabelFileCount(String.Format("File {0} of {1}", _fileCount, _fileTotalCount));
			}
			UpdateProgressBar(e.PercentageDone, e.Done, e.Max, e.BlockSize);
			SetCheckBoxFlashing(true);
		}

		/// <summary>
		/// Erasing is assumed finished once initialisation reports, so both the erasing tick and
		/// the flashing tick appear together.
		/// </summary>
		private void modbusInitCompleted(object sender, PassFailEventArgs e)
		{
			SetCheckBoxErasing(true);
			SetCheckBoxFlashing(true);
		}

		/// <summary>
		/// Leaves the page in an exit-only state: the spinner is hidden, the message is shown, the
		/// controller is stopped through SetlabelError, only Next is enabled, and the panel's cores
		/// are restored.
		/// </summary>
		private void DisplayError(string Error)
		{
			SetWaitingVisibleOrNot(false);

			SetlabelError((String.Format("Error: {0}", Error)));
			this.TryInvoke(() => this.SetWizardButtons(WizardButtons.Next));
			ResetEquipment();
		}

		/// <summary>
		/// Leaves the controller untouched. Its timer has already been stopped by modbusCompleted,
		/// the only caller shown.
		/// </summary>
		private void Complete()
		{
			SetWaitingVisibleOrNot(false);
			UpdateProgressBar(100, _fileBlockCount, _fileBlockCount, _currentBlockSize);
			this.TryInvoke(() =>
			{
				this.Banner.Subtitle = "Upgrade Complete press next to continue.";
				this.SetWizardButtons(WizardButtons.Next);
			});
		}

		/// <summary>
		/// Offers Finish instead of Next and stops the spinner and the wait label.
		/// </summary>
		private void EnableWizardButtons()
		{
			this.SetWizardButtons(WizardButtons.Finish);
			this.SetWaitingControlFlashingDevice(false);
			this.SetlabelWait(false);
		}

		private void ResetEquipment()
		{
			feuuPanel.RestoreCores();
		}

		public void tmrComError_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
		{
		}

		public void tmrProcessMessageQueue_Elapsed(Object sender, System.Timers.ElapsedEventArgs e)
		{
		}

		private void StopTimers()
		{
			this._tmrComError.Enabled = false;
			this._tmrProcessMessageQueue.Enabled = false;
		}

		/// <summary>
		/// Returns true when the MD5 hash of Input matches the hash of the 0xFF block byte for
		/// byte. An MD5 hash is always 16 bytes, so both arrays have the same length and the
		/// do-while loop stays in range.
		/// </summary>
		private bool CompareByteArray(byte[] Input)
		{
			byte[] hashvalue1 = (new MD5CryptoServiceProvider()).ComputeHash(Input);
			
			int i = 0;
			
			bool result = true;
			
			do
			{
				if (hashvalue1[i] != this._hashvalue2[i])
				{
					result = false;
					break;
				}
				
				i++;
				
			} while (i < hashvalue1.Length);
			
			return result;
		}

		/// <summary>
		/// Start of the current timing window. UpdateProgressBar resets it when a report has zero
		/// bytes done.
		/// </summary>
		private DateTime _startTime = DateTime.Now;

		/// <summary>
		/// Recomputes only when the block index has passed _lastCheck, which limits refreshes to
		/// about once every 16 blocks; otherwise it returns 12. Example: 60 s elapsed at block 120
		/// of 600 gives 60 / 120 × 480 = 240 s, which is 4 minutes.
		/// </summary>
		private double WorkOutTimeLeft()
		{
			double dTimeLeft = 12;
			int iTime = 1;
			int dataBlockCurrentForDisplay = this._dataBlockCurrentIndex;
			
			// _lastCheck is never negative, so block 0 never gets here and the division below
			// always has a nonzero block index.
			if (this._dataBlockCurrentIndex > this._lastCheck)
			{
				this.SetCheckBoxFlashing(true);
				this._lastCheck += 16;
				
				TimeSpan subtract = DateTime.Now.Subtract(this._startTime);
				dTimeLeft = subtract.TotalSeconds / (double)this._dataBlockCurrentIndex * (double)(this._totalBlockCount - this._dataBlockCurrentIndex);
				dTimeLeft /= 60.0;

				// Convert.ToInt32 rounds to the nearest whole number, and any result of 0 or less
				// is shown as 1 minute.
				iTime = Convert.ToInt32(dTimeLeft);
				
				if (iTime <= 0)
				{
					iTime = 1;
				}
				// Once the index passes the total, the label shows the total as the count and 0
				// minutes left.
				if (this._dataBlockCurrentIndex > this._totalBlockCount)
				{
					dataBlockCurrentForDisplay = this._totalBlockCount;
					iTime = 0;
				}
				
				this.SetlabelEstimatedTime(string.Format("Estimated time left is {0} minutes. {1} of {2} blocks downloaded.", iTime, dataBlockCurrentForDisplay, this._totalBlockCount));
			}
			
			return dTimeLeft;
		}

		/// <summary>
		/// Turns byte counts into block counts by integer division. For example, max 65536, done
		/// 8192 and block size 128 give 512 blocks in all with block 64 reached. A block size of 0
		/// throws, and the catch leaves the bar and the labels as they were.
		/// </summary>
		private void UpdateProgressBar(double percentage, int done, int max, int blockSize)
		{
			try
			{
				this._currentBlockSize = blockSize;
				this._totalBlockCount = (max / blockSize);
				this._dataBlockCurrentIndex = (done / blockSize);
				this.SetProgressBarValue((int)percentage);
				this.WorkOutTimeLeft();
			}
			catch
			{}
			
			// This reset runs after the estimate and outside the try, so a zero-bytes report
			// always restarts the timing even when the division failed.
			if (done == 0)
			{
				this._lastCheck = 0;
				this._startTime = DateTime.Now;
			}
		}

		/// <summary>
		/// ASCIIEncoding replaces characters outside the ASCII range with '?'.
		/// </summary>
		private byte[] StrToByteArray(string str)
		{
			ASCIIEncoding encoding = new ASCIIEncoding();
			
			return encoding.GetBytes(str);
		}

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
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
		/// Shows the estimated time and the block count written by SetlabelEstimatedTime.
		/// </summary>
		private Label label5;
		private Label label6;
		/// <summary>
		/// Shows the "File n of m" text written by modbusProgress.
		/// </summary>
		private Label LabelFileCount;
		private CustomControls.LoadingCircle waitingControlFlashingDevice;

		/// <summary>
		/// Disposes resources used by this form.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the status controls and wires the SetActive, WizardNext and WizardBack handlers.
		/// Each SetChildIndex(…, 0) call brings its control to the front, so the spinner, moved
		/// last, ends up on top.
		/// </summary>
		private void InitializeComponent()
		{
			labelWait = new System.Windows.Forms.Label();
			labelError = new System.Windows.Forms.Label();
			progressBarflashing = new System.Windows.Forms.ProgressBar();
			pictureBoxFlashing = new System.Windows.Forms.PictureBox();
			pictureBoxComplete = new System.Windows.Forms.PictureBox();
			pictureBoxChecksum = new System.Windows.Forms.PictureBox();
			pictureBoxOpenComs = new System.Windows.Forms.PictureBox();
			pictureBoxErasing = new System.Windows.Forms.PictureBox();
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			labelFlashingComplete = new System.Windows.Forms.Label();
			label5 = new System.Windows.Forms.Label();
			label6 = new System.Windows.Forms.Label();
			LabelFileCount = new System.Windows.Forms.Label();
			waitingControlFlashingDevice = new CustomControls.LoadingCircle();
			((System.ComponentModel.ISupportInitialize)(pictureBoxFlashing)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxComplete)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxChecksum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxOpenComs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxErasing)).BeginInit();
			SuspendLayout();
			//
			// Banner
			//
			this.Banner.Size = new System.Drawing.Size(623, 81);
			this.Banner.Subtitle = "";
			this.Banner.Title = "";
			// 
			// labelWait
			// 
			labelWait.AutoSize = true;
			labelWait.Location = new System.Drawing.Point(52, 90);
			labelWait.Name = "labelWait";
			labelWait.Size = new System.Drawing.Size(76, 13);
			labelWait.TabIndex = 7;
			labelWait.Text = "Please wait.....";
			// 
			// labelError
			// 
			labelError.AutoSize = true;
			labelError.Location = new System.Drawing.Point(21, 329);
			labelError.Name = "labelError";
			labelError.Size = new System.Drawing.Size(200, 13);
			labelError.TabIndex = 8;
			labelError.Text = "Error:  Press the back button to try again.";
			labelError.Visible = false;
			// 
			// progressBarflashing
			// 
			progressBarflashing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			progressBarflashing.Location = new System.Drawing.Point(176, 219);
			progressBarflashing.Name = "progressBarflashing";
			progressBarflashing.Size = new System.Drawing.Size(430, 17);
			progressBarflashing.TabIndex = 10;
			// 
			// pictureBoxFlashing
			// 
			pictureBoxFlashing.BackColor = System.Drawing.Color.CornflowerBlue;
			pictureBoxFlashing.Location = new System.Drawing.Point(24, 219);
			pictureBoxFlashing.Margin = new System.Windows.Forms.Padding(0);
			pictureBoxFlashing.Name = "pictureBoxFlashing";
			pictureBoxFlashing.Size = new System.Drawing.Size(14, 15);
			pictureBoxFlashing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBoxFlashing.TabIndex = 11;
			pictureBoxFlashing.TabStop = false;
			pictureBoxFlashing.Visible = false;
			// 
			// pictureBoxComplete
			// 
			pictureBoxComplete.BackColor = System.Drawing.Color.CornflowerBlue;
			pictureBoxComplete.Location = new System.Drawing.Point(24, 275);
			pictureBoxComplete.Margin = new System.Windows.Forms.Padding(0);
			pictureBoxComplete.Name = "pictureBoxComplete";
			pictureBoxComplete.Size = new System.Drawing.Size(14, 15);
			pictureBoxComplete.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBoxComplete.TabIndex = 12;
			pictureBoxComplete.TabStop = false;
			pictureBoxComplete.Visible = false;
			// 
			// pictureBoxChecksum
			// 
			pictureBoxChecksum.BackColor = System.Drawing.Color.CornflowerBlue;
			pictureBoxChecksum.Location = new System.Drawing.Point(24, 144);
			pictureBoxChecksum.Margin = new System.Windows.Forms.Padding(0);
			pictureBoxChecksum.Name = "pictureBoxChecksum";
			pictureBoxChecksum.Size = new System.Drawing.Size(14, 15);
			pictureBoxChecksum.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBoxChecksum.TabIndex = 13;
			pictureBoxChecksum.TabStop = false;
			pictureBoxChecksum.Visible = false;
			// 
			// pictureBoxOpenComs
			// 
			pictureBoxOpenComs.BackColor = System.Drawing.Color.CornflowerBlue;
			pictureBoxOpenComs.Location = new System.Drawing.Point(24, 170);
			pictureBoxOpenComs.Margin = new System.Windows.Forms.Padding(0);
			pictureBoxOpenComs.Name = "pictureBoxOpenComs";
			pictureBoxOpenComs.Size = new System.Drawing.Size(14, 15);
			pictureBoxOpenComs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBoxOpenComs.TabIndex = 14;
			pictureBoxOpenComs.TabStop = false;
			pictureBoxOpenComs.Visible = false;
			// 
			// pictureBoxErasing
			// 
			pictureBoxErasing.BackColor = System.Drawing.Color.CornflowerBlue;
			pictureBoxErasing.Location = new System.Drawing.Point(24, 194);
			pictureBoxErasing.Margin = new System.Windows.Forms.Padding(0);
			pictureBoxErasing.Name = "pictureBoxErasing";
			pictureBoxErasing.Size = new System.Drawing.Size(14, 15);
			pictureBoxErasing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			pictureBoxErasing.TabIndex = 14;
			pictureBoxErasing.TabStop = false;
			pictureBoxErasing.Visible = false;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(52, 144);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(110, 13);
			label1.TabIndex = 15;
			label1.Text = "Checking check sum.";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(52, 170);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(76, 13);
			label2.TabIndex = 16;
			label2.Text = "Opening Coms";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(52, 219);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(94, 13);
			label3.TabIndex = 17;
			label3.Text = "Upgrading device.";
			// 
			// labelFlashingComplete
			// 
			labelFlashingComplete.AutoSize = true;
			labelFlashingComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			labelFlashingComplete.Location = new System.Drawing.Point(52, 274);
			labelFlashingComplete.Name = "labelFlashingComplete";
			labelFlashingComplete.Size = new System.Drawing.Size(204, 16);
			labelFlashingComplete.TabIndex = 18;
			labelFlashingComplete.Text = "Upgrading device complete.";
			labelFlashingComplete.Visible = false;
			// 
			// label5
			// 
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(173, 248);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(64, 13);
			label5.TabIndex = 18;
			label5.Text = "Block count";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(52, 194);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(70, 13);
			label6.TabIndex = 17;
			label6.Text = "Erasing flash.";
			// 
			// LabelFileCount
			// 
			LabelFileCount.AutoSize = true;
			LabelFileCount.Location = new System.Drawing.Point(52, 248);
			LabelFileCount.Name = "LabelFileCount";
			LabelFileCount.Size = new System.Drawing.Size(53, 13);
			LabelFileCount.TabIndex = 19;
			LabelFileCount.Text = "File 1 of 1";
			// 
			// waitingControlFlashingDevice
			// 
			waitingControlFlashingDevice.Active = true;
			waitingControlFlashingDevice.Color = System.Drawing.Color.CornflowerBlue;
			waitingControlFlashingDevice.InnerCircleRadius = 8;
			waitingControlFlashingDevice.Location = new System.Drawing.Point(3, 87);
			waitingControlFlashingDevice.Name = "waitingControlFlashingDevice";
			waitingControlFlashingDevice.NumberSpoke = 24;
			waitingControlFlashingDevice.OuterCircleRadius = 9;
			waitingControlFlashingDevice.RotationSpeed = 50;
			waitingControlFlashingDevice.Size = new System.Drawing.Size(47, 23);
			waitingControlFlashingDevice.SpokeThickness = 4;
			waitingControlFlashingDevice.StylePreset = CustomControls.LoadingCircle.StylePresets.IE7;
			waitingControlFlashingDevice.TabIndex = 20;
			waitingControlFlashingDevice.Text = "loadingCircle1";
			// 
			// WizardMiddlePageModbusFlashInverterParameter
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			BackColor = System.Drawing.SystemColors.Control;
			Controls.Add(waitingControlFlashingDevice);
			Controls.Add(LabelFileCount);
			Controls.Add(label6);
			Controls.Add(label5);
			Controls.Add(labelFlashingComplete);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(pictureBoxErasing);
			Controls.Add(pictureBoxOpenComs);
			Controls.Add(pictureBoxChecksum);
			Controls.Add(pictureBoxComplete);
			Controls.Add(pictureBoxFlashing);
			Controls.Add(progressBarflashing);
			Controls.Add(labelError);
			Controls.Add(labelWait);
			Name = "WizardMiddlePageModbusFlashInverterParameter";
			Size = new System.Drawing.Size(623, 363);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.WizardMiddlePageModbusFlashInverterPrameter_SetActive);
			this.WizardNext += new System.EventHandler<WizardPageEventArgs>(this.WizardMiddlePageModbusFlashInverterPrameter_WizardNext);
			this.WizardBack += new System.EventHandler<WizardPageEventArgs>(this.WizardMiddlePageModbusFlashInverterPrameter_WizardBack);
			this.Controls.SetChildIndex(this.Banner, 0);
			this.Controls.SetChildIndex(labelWait, 0);
			this.Controls.SetChildIndex(labelError, 0);
			this.Controls.SetChildIndex(progressBarflashing, 0);
			this.Controls.SetChildIndex(pictureBoxFlashing, 0);
			this.Controls.SetChildIndex(pictureBoxComplete, 0);
			this.Controls.SetChildIndex(pictureBoxChecksum, 0);
			this.Controls.SetChildIndex(pictureBoxOpenComs, 0);
			this.Controls.SetChildIndex(pictureBoxErasing, 0);
			this.Controls.SetChildIndex(label1, 0);
			this.Controls.SetChildIndex(label2, 0);
			this.Controls.SetChildIndex(label3, 0);
			this.Controls.SetChildIndex(labelFlashingComplete, 0);
			this.Controls.SetChildIndex(label5, 0);
			this.Controls.SetChildIndex(label6, 0);
			this.Controls.SetChildIndex(LabelFileCount, 0);
			this.Controls.SetChildIndex(waitingControlFlashingDevice, 0);
			((System.ComponentModel.ISupportInitialize)(pictureBoxFlashing)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxComplete)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxChecksum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxOpenComs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBoxErasing)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
