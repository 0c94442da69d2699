/*
 * Runs a firmware upgrade of one device over FTP as a wizard step. On activation it checks that a
 * device and a TCP/IP interface are selected, loads the chosen software file, takes the target IP
 * from the device's ComsName, verifies the image CRC and starts the upload on a long-running task.
 * The uploader's Starting, Progress, Completed and Error events then drive the page: they tick
 * stage markers, update the byte counter and progress bar, and on success send a reboot command
 * before enabling Next. The task continuation runs off the UI thread and the uploader's events may
 * too, so control changes go through the Set helpers, which marshal to the UI thread. The device
 * list and selection are read from FEUUPanel on activation and written back on Next or Back.
 */
using Selronex.Toolkit.Common;
using Selronex.Toolkit.CustomControls;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.TcpIp.CommsCore;
using Selronex.Toolkit.Wizard.Ui;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using Selronex.Toolkit.Addins.Feuu.DataObjects;
using System.Threading.Tasks;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.Feuu.Business;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Addins.Feuu
{
    public class WizardMiddlePageFtpFlash : InternalWizardPage
    {
        #region Members

        /// <summary>
        /// Shared with FEUUPanel; replaced by the panel's list on every activation and handed back
        /// on Next or Back.
        /// </summary>
        private List<DeviceData> deviceDataList;
        private SelectedInfo selectedData;
        private FileData fileData;
        private ExecutiveEmbeddedSoftware softwareItem;
        private readonly FEUUPanel feuuPanel;
        private IFtpUploader ftpUploader;
        /// <summary>
        /// First checked device in deviceDataList; its ComsName supplies the FTP target and its
        /// BaseParameterID addresses the reboot command.
        /// </summary>
        private DeviceData uDevice;
        /// <summary>
        /// Interface chosen in the panel's device selector; activation stops unless it is a
        /// TcpIpCore, and it is later used to send the reboot request.
        /// </summary>
        private AbstractCommsCore acc;
        private readonly ILoggingService loggingService;
        /// <summary>
        /// Image bytes being uploaded; their length is the total used by the byte counter and
        /// progress bar.
        /// </summary>
        private byte[] firmwareData;

        #endregion Members
        
        /// <summary>
        /// Throws ArgumentNullException only for loggingService; the other arguments are stored
        /// unchecked, and SetActive overwrites the list and selection with the panel's current
        /// values.
        /// </summary>
        public WizardMiddlePageFtpFlash(ref List<DeviceData> deviceDataList, ref SelectedInfo selectedData, FEUUPanel feuuPanel, ILoggingService loggingService)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException(nameof(loggingService));
            }
            InitializeComponent();
            Name = "WizardMiddlePageFtpFlash";
            Banner.Title = "FTP Flash Upgrade";
            Banner.Subtitle = "Please wait while your device is upgraded. Warning do not disconnect the network cable or close the application! ";
            Dock = DockStyle.Fill;
            this.deviceDataList = deviceDataList;
            this.selectedData = selectedData;
            // Spinner and error label stay hidden until SetActive starts a flash or reports a
            // problem.
            waitingControlFlashingDevice.Visible = false;
            labelError.Visible = false;
            this.feuuPanel = feuuPanel;
            this.loggingService = loggingService;
        }

        private void ResetCounters()
        {
            SetProgressBarValue(0);
        }

        /// <summary>
        /// Passes the list and selection back to the panel and records this page as BackPage so the
        /// complete page can return here, then detaches from the uploader so late events cannot
        /// touch this page.
        /// </summary>
        private void WizardMiddlePageFtpFlash_WizardNext(object sender, WizardPageEventArgs e)
        {
            e.NewPage = "WizardCompletePage";
            feuuPanel.DeviceList = deviceDataList;
            feuuPanel.SelectedDeviceInformation = selectedData;
            feuuPanel.BackPage = Name;
            UnsubscribeEvents();
        }

        private void WizardMiddlePageFtpFlash_WizardBack(object sender, WizardPageEventArgs e)
        {
            // With an empty BackPage, e.NewPage is left as the wizard supplied it.
            if (feuuPanel.BackPage != string.Empty)
            {
                e.NewPage = feuuPanel.BackPage;
            }
            
            feuuPanel.DeviceList = deviceDataList;
            feuuPanel.SelectedDeviceInformation = selectedData; 
            ResetCounters();
            UnsubscribeEvents();
        }

        /// <summary>
        /// Each activation clears the stage markers and error label, then runs the checks in order;
        /// any failure calls DisplayError, which leaves only Back enabled, and returns before the
        /// upload starts.
        /// </summary>
        private void WizardMiddlePageFtpFlash_SetActive(object sender, CancelEventArgs e)
        {
            ResetCounters();
            pictureBoxChecksum.Visible = false;
            pictureBoxComplete.Visible = false;
            pictureBoxFlashing.Visible = false;
            pictureBoxOpenComs.Visible = false;
            pictureBoxResetting.Visible = false;
            labelError.Text = "";
            labelError.Visible = false;
            deviceDataList = feuuPanel.DeviceList;
            selectedData = feuuPanel.SelectedDeviceInformation;

            if (!deviceDataList.Any(d => d.Checked))
            {
                DisplayError("No device selected, cannot continue.");
                return;
            }

            uDevice = deviceDataList.First(d => d.Checked);
            acc = feuuPanel.DeviceSelector.SelectedCore;
            if (acc == null)
            {
                DisplayError("No interface selected, cannot continue.");
                return;
            }

            if (!(acc is TcpIpCore))
            {
                DisplayError("Interface must be TCP/IP, cannot continue.");
                return;
            }
            // The page is locked during the flash; buttons come back only through DisplayError
            // (Back), Complete (Next) or CompletedWithErrors (Back and Finish).
            SetWizardButtons(WizardButtons.None);
            EnableCancelButton(false);
            waitingControlFlashingDevice.Visible = true;
            softwareItem = ExecutiveEmbeddedSoftwareBL.GetExecutiveEmbeddedSoftwareByID(selectedData.ExecutiveEmbeddedSoftwareID);
            if (softwareItem != null)
            {
                fileData = FileDataBL.GetFileByID(softwareItem.ExecFileID);
                if (fileData != null)
                {
                    // Shows the starting counter, for example "0 of 524288 bytes sent." for a
                    // 524288-byte file.
                    SetUpFileDownloadData(0, fileData.Data.Length);
                }
                else
                {
                    DisplayError("Unable to load selected software.");
                    return;
                }
            }
            else
            {
                DisplayError("Unable to load selected software.");
                return;
            }
           
            var portString = uDevice.ComsName.Trim();
            IPAddress targetIp = null;
            if (!string.IsNullOrEmpty(portString))
            {
                var ipBytes = portString.TakeWhile(c => c != ':').ToArray();
                bool parseResult;
                try
                {
                    parseResult = IPAddress.TryParse(new string(ipBytes), out targetIp);
                }
                catch
                {
                    parseResult = false;
                }

                if (!parseResult)
                {
                    targetIp = null;
                }
            }

            if (targetIp == null)
            {
                DisplayError("Unable to determine target IP address.");
                return;
            }

            firmwareData = fileData.Data;

            // The image must pass FileCRC.ValidateK70Crc32 before any connection is made; on
            // failure the checksum marker stays hidden.
            if (firmwareData != null && FileCRC.ValidateK70Crc32(firmwareData))
            {
                SetCheckBoxCheckSum(true);
            }
            else
            {
                DisplayError("Image CRC failed.");
                SetCheckBoxCheckSum(false);
                return;
            }

            // A new uploader is built on every activation, with the user name and password read
            // from the FlashFtpUser and FlashFtpPassword configuration keys.
            ftpUploader = new FtpUploader(targetIp, new NetworkCredential(SystemConfigProvider.Instance.Get("FlashFtpUser"), SystemConfigProvider.Instance.Get("FlashFtpPassword")), loggingService);

            // Handlers are attached before the task starts so the Starting event cannot be missed.
            SubscribeEvents();
            //Start transfer on new thread, and continue once complete.
            var task = new Task(() => Upload(fileData.Data, fileData.FileName, string.Empty), TaskCreationOptions.LongRunning);
            // The continuation runs once Upload returns, whatever the outcome, and only reports
            // canceled or faulted tasks.
            task.ContinueWith(TransferCompleted);
            task.Start();
        }

        /// <summary>
        /// Exceptions from the uploader are caught here, shown to the user and logged, so they do
        /// not fault the task.
        /// </summary>
        private void Upload(byte[] data, string fileName, string targetPath)
        {
            try
            {
                ftpUploader.Upload(data, fileName, targetPath);
            }
            catch (Exception ex)
            {
                DisplayError("Unable to complete file transfer operation. See log for further details.");
                loggingService.ErrorFormatted(GetType(), "FTP Flash Upgrade error", ex);
            }                     
        }

        private void FtpUploader_Starting(object sender, UploadStartingEventArgs e)
        {
            SetCheckBoxOpenComs(true);
        }

        /// <summary>
        /// Only the FileUploadingStatus and FileUploaded progress names move the counter; other
        /// progress reports are ignored.
        /// </summary>
        private void FtpUploader_Progress(object sender, UploadProgressEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.ProgressName))
            {
                if (e.ProgressName == "FileUploadingStatus" || e.ProgressName == "FileUploaded")
                {
                    int progress;
                    try
                    {
                        // If narrowing the byte count to int throws, int.MaxValue is used instead,
                        // which UpdateProgressBar caps at 100%.
                        progress = (int)e.FileTransmittedBytes;
                    }
                    catch
                    {
                        progress = int.MaxValue;
                    }
                    SetUpFileDownloadData(progress, firmwareData.Length);
                    UpdateProgressBar(progress, firmwareData.Length);
                }  
            }

           
        }

        /// <summary>
        /// Continuation of the upload task. It runs on a thread-pool thread, not the UI thread. A
        /// finished upload is taken up by the uploader's Completed or Error event.
        /// </summary>
        private void TransferCompleted(Task obj)
        {
            // Because Upload catches its own exceptions, a failed transfer normally ends with the
            // task run to completion and is reported by Upload's catch block instead.
            if (obj.IsCanceled || obj.IsFaulted)
            {
                CompletedWithErrors("Errors occured during this operation");
                return;
            }
        }

        private void FtpUploader_Completed(object sender, UploadCompletedEventArgs e)
        {

            // A cancelled upload only sets the error text and re-enables Cancel; the wizard
            // buttons stay as they are.
            if (!e.IsCancelled)
            {
                SetCheckBoxFlashingComplete(true);
                TransferCompleted();
            }
            else
            {
                SetlabelError("Flash Operation Cancelled.");
            }
        }

        /// <summary>
        /// Order matters: the reboot is requested first, and Complete enables Next only after
        /// SendResetDeviceCommand returns.
        /// </summary>
        private void TransferCompleted()
        {
            SendResetDeviceCommand();
            Complete();
        }
        private void SendResetDeviceCommand()
        {
            if (acc == null || uDevice ==null)
            {
                DisplayError("Unable to send device reset command, cannot continue.");
                return;
            }
            SetCheckBoxResetting(true);
            // Sends RebootRequest to the device's base parameter ID, narrowed to ushort, with 0 as
            // the last argument.
            acc.SendCommand((ushort)uDevice.BaseParameterID, PLFCommand.RebootRequest, 0);
            // Blocks the calling thread for one second, so Complete runs at least that long after
            // the reboot request is sent.
            System.Threading.Thread.Sleep(1000);
        }

        private void FtpUploader_Error(object sender, UploadErrorEventArgs e)
        {
            CompletedWithErrors(e.Message);
        }

        /// <summary>
        /// The message is logged twice, once through LogError and once through ErrorFormatted.
        /// DisplayError leaves only Back enabled, and EnableWizardButtons then widens that to Back
        /// and Finish, so the two calls must stay in this order.
        /// </summary>
        private void CompletedWithErrors(string errorMessage)
        {
            loggingService.LogError(errorMessage, DisplayOption.FormattedError);
            UnsubscribeEvents();
            DisplayError($"An error occurred: {errorMessage}");
            loggingService.ErrorFormatted(GetType(), "FTP Flash Upgrade completed but with errors", errorMessage);
            SetWaitingVisableOnOFF(false);
            EnableWizardButtons();
        }

        /// <summary>
        /// Shows a modal message box on the calling thread before updating the page, so callers
        /// wait until the user closes it.
        /// </summary>
        private void DisplayError(string errorMessage)
        {
            MessageBox.Show($"Error: {errorMessage}", "FEUU", MessageBoxButtons.OK, MessageBoxIcon.Error);
            SetWaitingVisableOnOFF(false);
            SetErrorLabelOnOff(true);
            SetWizardButtons(WizardButtons.Back);
        }

        /// <summary>
        /// Detaching first stops any further uploader events; the flashing marker is then shown and
        /// only Next is enabled.
        /// </summary>
        private void Complete()
        {
            UnsubscribeEvents();
            SetWaitingVisableOnOFF(false);
            SetCheckBoxFlashing(true);
            SetWizardButtons(WizardButtons.Next);
        }

        /// <summary>
        /// Disables the spinner rather than hiding it, and hides the "Please wait" label.
        /// </summary>
        private void EnableWizardButtons()
        {
            SetWizardButtons(WizardButtons.Back | WizardButtons.Finish);
            SetWaitingControlFlashingDevice(false);
            SetlabelWait(false);
        }
        
        private void SetUpFileDownloadData(int currentIndex, int totalCount)
        {
            SetlabelEstimatedTime($"{currentIndex} of {totalCount} bytes sent.");
        }

        private void UpdateProgressBar(int currentIndex, int totalCount)
        {
            try
            {
                // Percentage as 100 / total × current, for example 100 / 2000000 × 500000 = 25.
                // Values above 100 are capped, and a zero total gives Infinity or NaN, both of
                // which fail the test and show 100.
                var progress = 100 / (double)totalCount * currentIndex;
                if (progress <= 100)
                {
                    SetProgressBarValue(Convert.ToInt32(progress));
                }
                else
                {
                    SetProgressBarValue(100);
                }
            }
            catch
            {
                // ignored
            }
        }
        
        private void SubscribeEvents()
        {
            // At design time no uploader exists, so subscribing is skipped.
            if (ControlUtils.InDesignModeByProcess()) { return; }

            ftpUploader.Error += FtpUploader_Error;
            ftpUploader.Completed += FtpUploader_Completed;
            ftpUploader.Progress += FtpUploader_Progress;
            ftpUploader.Starting += FtpUploader_Starting;
            
        }

        private void UnsubscribeEvents()
        {
            if (ControlUtils.InDesignModeByProcess()) { return; }

            // ftpUploader is null until the first activation gets past all checks, which Next,
            // Back and Dispose can all precede.
            if (ftpUploader != null)
            {
                ftpUploader.Error -= FtpUploader_Error;
                ftpUploader.Completed -= FtpUploader_Completed;
                ftpUploader.Progress -= FtpUploader_Progress;
                ftpUploader.Starting -= FtpUploader_Starting;
            }
        }
        #region SET

        /// <summary>
        /// Each Set helper checks InvokeRequired and, off the UI thread, queues the change with
        /// BeginInvoke and returns without waiting.
        /// </summary>
        private void SetlabelWait(bool setValue)
        {
            if (labelWait.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => labelWait.Visible = setValue));
                return;
            }
            labelWait.Visible = setValue;
        }

        private void SetlabelEstimatedTime(string text)
        {
            if (label5.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => label5.Text = text));
                return;
            }
            label5.Text = text;
        }
        
        private void SetlabelError(string text)
        {
            if (labelError.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    labelError.Text = text;
                    // Cancel is re-enabled along with the error text, on the UI thread in both
                    // branches.
                    EnableCancelButton(true);
                }));
                return;
            }
            labelError.Text = text;
            EnableCancelButton(true);
        }
        
        private void SetWaitingControlFlashingDevice(bool setValue)
        {
            if (waitingControlFlashingDevice.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => waitingControlFlashingDevice.Enabled = setValue));
                return;
            }
            waitingControlFlashingDevice.Enabled = setValue;
        }

        private void SetCheckBoxFlashingComplete(bool setValue)
        {
            if (pictureBoxComplete.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    pictureBoxComplete.Visible = setValue;
                    labelFlashingComplete.Visible = setValue;
                    // The wait label is shown whenever the completion marker is hidden, and hidden
                    // when it is shown.
                    labelWait.Visible = !setValue;
                }));
                return;
            }
            pictureBoxComplete.Visible = setValue;
            labelFlashingComplete.Visible = setValue;
            labelWait.Visible = !setValue;
        }

        private void SetCheckBoxFlashing(bool setValue)
        {
            if (pictureBoxFlashing.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => pictureBoxFlashing.Visible = setValue));
                return;
            }
            pictureBoxFlashing.Visible = setValue;
        }

        private void SetCheckBoxCheckSum(bool setValue)
        {
            if (pictureBoxChecksum.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => pictureBoxChecksum.Visible = setValue));
                return;
            }
            pictureBoxChecksum.Visible = setValue;
        }

        private void SetCheckBoxOpenComs(bool setValue)
        {
            if (pictureBoxOpenComs.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => pictureBoxOpenComs.Visible = setValue));
                return;
            }
            pictureBoxOpenComs.Visible = setValue;
        }

        private void SetCheckBoxResetting(bool setValue)
        {
            if (pictureBoxResetting.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => pictureBoxResetting.Visible = setValue));
                return;
            }
            pictureBoxResetting.Visible = setValue;
        }

        private void SetProgressBarValue(int setValue)
        {
            if (progressBarflashing.InvokeRequired)
            {
                // Invoke waits for the UI thread, unlike the other helpers, so an exception from
                // setting Value reaches the caller, such as UpdateProgressBar's catch.
                Invoke(new MethodInvoker(() => progressBarflashing.Value = setValue));
                return;
            }
            progressBarflashing.Value = setValue;
        }

        private void SetWaitingVisableOnOFF(bool setValue)
        {
            if (waitingControlFlashingDevice.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => waitingControlFlashingDevice.Visible = setValue));
                return;
            }
            waitingControlFlashingDevice.Visible = setValue;
        }

        private void SetErrorLabelOnOff(bool setValue)
        {
            if (labelError.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => labelError.Visible = setValue));
            }
            else
            {
                labelError.Visible = setValue;
            }
            // Runs on the calling thread in both branches, even when the label change was queued
            // to the UI thread.
            EnableCancelButton(true);
            
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Detaches from the uploader before the controls are disposed, so its events no longer
            // reach this page.
            UnsubscribeEvents();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labelFlashingComplete = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.waitingControlFlashingDevice = new Selronex.Toolkit.CustomControls.LoadingCircle();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBoxResetting = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlashing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComplete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChecksum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenComs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxResetting)).BeginInit();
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
            this.labelWait.Location = new System.Drawing.Point(67, 84);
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
            this.labelError.Size = new System.Drawing.Size(199, 13);
            this.labelError.TabIndex = 8;
            this.labelError.Text = "Error:- press the back button to try again.";
            this.labelError.Visible = false;
            // 
            // progressBarflashing
            // 
            this.progressBarflashing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBarflashing.Location = new System.Drawing.Point(176, 194);
            this.progressBarflashing.Name = "progressBarflashing";
            this.progressBarflashing.Size = new System.Drawing.Size(430, 17);
            this.progressBarflashing.TabIndex = 10;
            // 
            // pictureBoxFlashing
            // 
            this.pictureBoxFlashing.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxFlashing.Location = new System.Drawing.Point(24, 194);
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(52, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Veryfing checksum";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(52, 170);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Connecting";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 194);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Upgrading device";
            // 
            // labelFlashingComplete
            // 
            this.labelFlashingComplete.AutoSize = true;
            this.labelFlashingComplete.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFlashingComplete.Location = new System.Drawing.Point(52, 274);
            this.labelFlashingComplete.Name = "labelFlashingComplete";
            this.labelFlashingComplete.Size = new System.Drawing.Size(204, 16);
            this.labelFlashingComplete.TabIndex = 18;
            this.labelFlashingComplete.Text = "Upgrade completed";
            this.labelFlashingComplete.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(173, 223);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 18;
            this.label5.Text = "Bytes";
            // 
            // waitingControlFlashingDevice
            // 
            this.waitingControlFlashingDevice.Active = true;
            this.waitingControlFlashingDevice.Color = System.Drawing.Color.CornflowerBlue;
            this.waitingControlFlashingDevice.InnerCircleRadius = 8;
            this.waitingControlFlashingDevice.Location = new System.Drawing.Point(0, 84);
            this.waitingControlFlashingDevice.Name = "waitingControlFlashingDevice";
            this.waitingControlFlashingDevice.NumberSpoke = 24;
            this.waitingControlFlashingDevice.OuterCircleRadius = 9;
            this.waitingControlFlashingDevice.RotationSpeed = 50;
            this.waitingControlFlashingDevice.Size = new System.Drawing.Size(61, 43);
            this.waitingControlFlashingDevice.SpokeThickness = 4;
            this.waitingControlFlashingDevice.StylePreset = Selronex.Toolkit.CustomControls.LoadingCircle.StylePresets.IE7;
            this.waitingControlFlashingDevice.TabIndex = 20;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(52, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Resetting Device";
            // 
            // pictureBoxResetting
            // 
            this.pictureBoxResetting.BackColor = System.Drawing.Color.CornflowerBlue;
            this.pictureBoxResetting.Location = new System.Drawing.Point(24, 246);
            this.pictureBoxResetting.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBoxResetting.Name = "pictureBoxResetting";
            this.pictureBoxResetting.Size = new System.Drawing.Size(14, 15);
            this.pictureBoxResetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxResetting.TabIndex = 14;
            this.pictureBoxResetting.TabStop = false;
            this.pictureBoxResetting.Visible = false;
            // 
            // WizardMiddlePageFtpFlash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.waitingControlFlashingDevice);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.labelFlashingComplete);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBoxResetting);
            this.Controls.Add(this.pictureBoxOpenComs);
            this.Controls.Add(this.pictureBoxChecksum);
            this.Controls.Add(this.pictureBoxComplete);
            this.Controls.Add(this.pictureBoxFlashing);
            this.Controls.Add(this.progressBarflashing);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.labelWait);
            this.Name = "WizardMiddlePageFtpFlash";
            this.Size = new System.Drawing.Size(623, 363);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.WizardMiddlePageFtpFlash_SetActive);
            this.WizardNext += new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddlePageFtpFlash_WizardNext);
            this.WizardBack += new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.WizardMiddlePageFtpFlash_WizardBack);
            this.Controls.SetChildIndex(this.labelWait, 0);
            this.Controls.SetChildIndex(this.labelError, 0);
            this.Controls.SetChildIndex(this.progressBarflashing, 0);
            this.Controls.SetChildIndex(this.pictureBoxFlashing, 0);
            this.Controls.SetChildIndex(this.pictureBoxComplete, 0);
            this.Controls.SetChildIndex(this.pictureBoxChecksum, 0);
            this.Controls.SetChildIndex(this.pictureBoxOpenComs, 0);
            this.Controls.SetChildIndex(this.pictureBoxResetting, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.labelFlashingComplete, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.waitingControlFlashingDevice, 0);
            this.Controls.SetChildIndex(this.Banner, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFlashing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxComplete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxChecksum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxOpenComs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxResetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Created by the designer for components that need disposal; disposed in Dispose when
        /// disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.ProgressBar progressBarflashing;
        private System.Windows.Forms.PictureBox pictureBoxFlashing;
        private System.Windows.Forms.PictureBox pictureBoxComplete;
        private System.Windows.Forms.PictureBox pictureBoxChecksum;
        private System.Windows.Forms.PictureBox pictureBoxOpenComs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelFlashingComplete;
        /// <summary>
        /// Shows the "x of y bytes sent." counter written by SetUpFileDownloadData.
        /// </summary>
        private System.Windows.Forms.Label label5;
        private Selronex.Toolkit.CustomControls.LoadingCircle waitingControlFlashingDevice;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBoxResetting;
    }
}
