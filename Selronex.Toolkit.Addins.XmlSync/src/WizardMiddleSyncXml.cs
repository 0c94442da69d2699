/*
 * Runs an XML repository synchronisation on a background task and shows each file's state in a
 * grid. Activating the page makes a new cancellation source, binds the grid to a shared
 * BindingList, turns off the wizard buttons and starts a long-running task that subscribes to the
 * SyncXml events and calls Run. Handlers may run off the UI thread, so each one marshals onto it
 * before touching the list, banner or buttons. Files are matched by name and directory and either
 * updated or appended. Cancel only signals the token. The completion or error event then
 * unsubscribes and offers Retry, Finish or Next.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.XmlSync.Helper;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.XmlSync
{
    public partial class WizardMiddleSyncXml : InternalWizardPage
    {
        private readonly ILoggingService loggingService;
        private Task syncTask;
        /// <summary>
        /// The grid's data source across every activation. Rows are never cleared, so a retry
        /// updates the existing rows by file and directory rather than starting an empty grid.
        /// </summary>
        private readonly BindingList<XMLFileInfo> xmlInfoFileList = new BindingList<XMLFileInfo>();
        private readonly XMLSyncPanel xmlSyncPanel;
        /// <summary>
        /// StartThead creates a new instance each time. ThreadFunction, UnSubscribe and
        /// SyncComplete act on whichever instance is current.
        /// </summary>
        private SyncXml syncxml = null;

        public WizardMiddleSyncXml(ILoggingService loggingService, XMLSyncPanel xmlSyncPanel)
        {
            if (loggingService == null)
            {
                throw new ArgumentNullException("loggingService");
            }
            if (xmlSyncPanel == null)
            {
                throw new ArgumentNullException("xmlSyncPanel");
            }

            this.loggingService = loggingService;
            this.xmlSyncPanel = xmlSyncPanel;

            this.InitializeComponent();
            this.Dock = DockStyle.Fill;
        }

        private CancellationTokenSource tokenSource = new CancellationTokenSource();

        private void WizardMiddleSyncDataBase_SetActive(object sender, CancelEventArgs e)
        {
            this.Banner.Subtitle = "Please wait..";
            this.Banner.Title = "Synchronizing Files XML Repository";
            // Must come before StartThead, which passes this token to SyncXml. A source cancelled
            // in an earlier run would otherwise hand the new sync a token that is already
            // cancelled.
            this.tokenSource = new CancellationTokenSource();
            this.dataGridViewFiles.DataSource = xmlInfoFileList;
            // No navigation while the sync runs. The buttons come back only from SyncError or
            // ThreadFinished.
            this.SetWizardButtons(WizardButtons.None);
            this.EnableCancelButton(true);
            StartThead();
        }

        private void StartThead()
        {
            syncxml = new SyncXml(xmlSyncPanel.RemoteAddress, loggingService, tokenSource.Token);
            // LongRunning asks the scheduler for a dedicated thread, because ThreadFunction holds
            // it until Run returns.
            syncTask = Task.Factory.StartNew(this.ThreadFunction, TaskCreationOptions.LongRunning);
        }

        private void ThreadFunction()
        {
            // Handlers are attached before Run so that events from the start of the run are
            // caught.
            syncxml.SyncError += SyncError;
            syncxml.FileAdded += this.AddXmlInfoFile;
            syncxml.ProgressChanged += this.SyncProgressChanged;
            syncxml.SyncCompleted += SyncComplete;
            syncxml.Run();
        }

        /// <summary>
        /// Detaches all four handlers so a finished or failed SyncXml no longer reaches this page.
        /// Both SyncError and SyncComplete call it.
        /// </summary>
        private void UnSubscribe()
        {
            syncxml.FileAdded -= this.AddXmlInfoFile;
            syncxml.SyncCompleted -= this.SyncComplete;
            syncxml.ProgressChanged -= this.SyncProgressChanged;
            syncxml.SyncError -= SyncError;
        }

        private void SyncProgressChanged(object sender, SyncXmlEventArgs e)
        {
            if (e.FileInfo == null)
            {
                return;
            }

            // BeginInvoke needs a window handle, so the row and the subtitle are skipped before
            // the handle exists or after disposal; the grid's list changes on the UI thread only.
            if (this.IsHandleCreated && !IsDisposed)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.UpdateFileInfo(e.FileInfo);
                    this.Banner.Subtitle = string.Format("Please wait...processed {0}", e.FileInfo.FileName);
                }));
            }
        }

        private void UpdateFileInfo(XMLFileInfo updatedFileInfo)
        {
            if (updatedFileInfo == null)
            {
                return;
            }

            // The match ignores case in both FileName and DirectoryName. For example, "A.xml" in
            // "Data" updates an existing "a.XML" in "data" instead of adding a row. Only
            // SyncRequiredSatus is copied into the existing row. A null FileName or DirectoryName
            // on either side throws inside ToLower.
            var thisFile = this.xmlInfoFileList.Where(f => f.FileName.ToLower() == updatedFileInfo.FileName.ToLower() && f.DirectoryName.ToLower() == updatedFileInfo.DirectoryName.ToLower());
            if (thisFile.Any())
            {
                foreach (XMLFileInfo file in thisFile)
                {
                    file.SyncRequiredSatus = updatedFileInfo.SyncRequiredSatus;
                }
            }
            else
            {
                this.xmlInfoFileList.Add(updatedFileInfo);
            }
        }

        private void SyncError(object sender, ErrorEventArgs e)
        {
            // A null args, or one without an exception, is ignored. Nothing is logged or shown.
            if (e?.GetException() == null)
            {
                return;
            }

            string error = e.GetException().Message;
            string msg = "An error occurred and synchronisation cannot continue. Please try again.\n\n " + error;
            this.loggingService.Error(GetType(), e.GetException());
            // Back is relabelled Retry and becomes the only enabled button, and Cancel is
            // disabled.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                MessageBox.Show(msg, "XML Sync");
                this.Banner.Subtitle = "XML Repository sychronization stopped with error(s).";
                this.EnableCancelButton(false);
                this.SetWizardButtonsText(WizardButtons.Back, "Retry");
                this.SetWizardButtons(WizardButtons.Back);
            }));
            // Runs right after the UI work is queued, so it can happen before the message box
            // appears.
            this.UnSubscribe();
        }

        private void SyncComplete(object sender, SyncXmlEventArgs e)
        {
            this.UnSubscribe();
            bool wasCanceled = false;
            // Any entry in the SyncErrors collection makes ThreadFinished offer Retry, even if no
            // SyncError event fired.
            bool hasErrors = syncxml != null && syncxml.SyncErrors.Any();

            // A null args counts as not cancelled.
            if (e != null)
            {
                wasCanceled = e.IsCancelled;
            }

            this.ThreadFinished(wasCanceled, hasErrors);
        }

        private void WizardMiddleSyncDataBase_WizardNext(object sender, WizardPageEventArgs e)
        {
            // do nothing
        }

        private void DataGridViewFiles_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Index 6 is the seventh column in the designer's AddRange, SyncRequiredSatus. The
                // hidden EType column still occupies index 5. RowIndex -1 is the header row.
                if (e != null && e.ColumnIndex == 6 && e.RowIndex > -1)
                {
                    object obj = this.dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (obj != null)
                    {
                        // The comparison ignores case. Any text other than the three cases below
                        // paints the cell red.
                        switch (obj.ToString().ToLower())
                        {
                            case "same":
                                this.dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Green;
                                break;
                            case "checking":
                                this.dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Yellow;
                                break;
                            case "local_copy_newer":
                                this.dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.LightBlue;
                                break;
                            default:
                                this.dataGridViewFiles.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = Color.Red;
                                break;
                        }
                    }
                }
            }
            catch
            {
                // do not do anything
            }
        }

        private void WizardMiddleSyncXml_WizardCancelled(object sender, CancelEventArgs e)
        {
            // The cancel request is marked cancelled here. The sync is stopped through the token,
            // and its outcome arrives later through SyncComplete.
            e.Cancel = true;
            this.Banner.Subtitle = "Cancelling XML Repository sychronization.";
            this.EnableCancelButton(false);
            this.StopThread();
        }

        private void StopThread()
        {
            // Only signals the token held by SyncXml. The banner and buttons change when
            // SyncCompleted arrives.
            this.tokenSource.Cancel();
        }

        private void ThreadFinished(bool wasCancelled, bool hasErrors)
        {
            string msg = "Finished Synchronizing Files XML Repository. Press next to continue.";

            if (hasErrors)
            {
                msg = "Sychronization finished with error(s). Please try syncing again.";
            }

            // Checked last, so cancellation wins over errors. A run that is both cancelled and has
            // errors shows "Synchronisation was cancelled."
            if (wasCancelled)
            {
                msg = "Synchronisation was cancelled.";
            }
            this.BeginInvoke(new MethodInvoker(() =>
            {
                this.Banner.Subtitle = msg;
                // On errors or cancellation, Back (labelled Retry) and Finish are offered. On
                // success Next is enabled and pressed at once, so the wizard moves on without user
                // input.
                if (hasErrors || wasCancelled)
                {
                    this.EnableCancelButton(false);
                    this.SetWizardButtonsText(WizardButtons.Back, "Retry");
                    this.SetWizardButtons(WizardButtons.Back|WizardButtons.Finish);
                }
                else
                {
                    this.SetWizardButtons(WizardButtons.Next);
                    this.PressButton(WizardButtons.Next);

                }
            }));
        }

        private void AddXmlInfoFile(object sender, SyncXmlEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            var file = e.FileInfo;
			// Invoke waits until the UI thread has applied the row, so the worker does not go on
			// before the row exists.
			this.Invoke(new MethodInvoker(() =>
			{
			    this.UpdateFileInfo(file);
			}));
        }
    }
}
