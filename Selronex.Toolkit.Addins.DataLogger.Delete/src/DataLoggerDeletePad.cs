/*
 * Lists data logger sets in a grid and deletes the ones the user selects. StartUp arms a one-shot
 * timer whose tick loads the sets on a task; chained continuations store the result in loggerData,
 * bind it to the grid and restore the prompt and buttons. Deleting reads DeviceID values from the
 * selected rows, runs DeleteRecord for each on the calling thread, prunes loggerData and rebinds
 * the grid. The Delete and Delete All buttons and the context menu follow the cached log mode,
 * which is re-read on each LiveLogger.LogModeChanged event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.DataLogger.Engine;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.DataLogger.DataObjects;
using Selronex.Toolkit.Interfaces.Services;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Core;
using ICSharpCode.Core;

namespace Selronex.Toolkit.Addins.DataLogger.Delete
{
    public partial class DataLoggerDeletePad : UserControl, IPad
    {
        private readonly IResourceService resourceService;
        private readonly IMessageService messageService;

        private readonly IParameterDataService parameterDataService;
        private readonly ILoggingService loggingService;
        /// <summary>
        /// Starts true and changes only through the SafeToClose setter.
        /// </summary>
        private bool safeToClose = true;
        /// <summary>
        /// The list the grid binds to. It starts empty, is replaced by the load result, and is then
        /// shrunk in place by deletes, so PostDelete has to reset the bindings.
        /// </summary>
        private List<LoggerDeviceData> loggerData = new List<LoggerDeviceData>();
        /// <summary>
        /// Cached copy of LiveLogger.LogMode, set in StartUp and on each LogModeChanged.
        /// SetAllowedUserActionsState reads it.
        /// </summary>
        private LogMode currentLogMode;
        /// <summary>
        /// Puts the pad into its waiting state: all four buttons are disabled and the grid stays
        /// hidden until PopulateDataGrid shows it. The context menu handlers are attached here, so
        /// each constructor path wires them once.
        /// </summary>
        public DataLoggerDeletePad()
        {
            this.InitializeComponent();

            // Ignore user clicks while the grid is populating
            this.DisableButtons();

            // I want to prevent multi cell selection, only whole rows.
            // This should do it.
            this.labelSelect.Text = "Please wait building data logger set list...";
            this.dataGridViewSetList.Visible = false;
            // Full-row selection keeps row.Selected and SelectedRows in step with what the user
            // picks, which DeleteClicked counts and DeleteSelectedRows reads.
            this.dataGridViewSetList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Cursor.Current = Cursors.WaitCursor;
            this.bindingSourceSet.DataSourceChanged += this.bindingSourceSet_DataSourceChanged;
            this.SetContextMenuAction();
        }

        /// <summary>
        /// Chains to the parameterless constructor for the control setup, then throws if any of the
        /// four services is null.
        /// </summary>
        public DataLoggerDeletePad(IResourceService resourceService, IMessageService messageService, IParameterDataService parameterDataService, ILoggingService loggingService)
            : this()
        {
            this.resourceService = resourceService ?? throw new ArgumentNullException(nameof(resourceService));
            this.messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            this.parameterDataService = parameterDataService ?? throw new ArgumentNullException(nameof(parameterDataService));
            this.loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
        }

        public PadPosition DefaultPadPosition => PadPosition.Document;

        public string PadTitle => this.resourceService.GetString("DataLoggerDelete.MenuLabel");

        public bool ShowSizeButton => false;

        public bool ShowCloseButton => true;

        public bool SafeToClose
        {
            get => this.safeToClose;
            set => this.safeToClose = value;
        }

        public void RegisterResources()
        {
            this.resourceService.RegisterStrings(
                "Selronex.Toolkit.Addins.DataLogger.Delete.Embedded",
                this.GetType().Assembly);
        }

        public int MinimisedHeight => 10;

        public int MinimisedWidth => 200;

        /// <summary>
        /// Call order matters here. The log mode is cached before SetAllowedUserActionsState reads
        /// it, and the timer is enabled last so that its 2000 ms tick starts the load.
        /// </summary>
        public void StartUp()
        {
            this.SubscribeEvents();
            this.LoadStrings();
            this.currentLogMode = LiveLogger.LogMode;
            this.SetAllowedUserActionsState();
            this.timerstart.Enabled = true;
            Cursor.Current = Cursors.WaitCursor;
        }

        private void SubscribeEvents()
        {
            // Detached again by UnsubscribeEvents, which the designer's Dispose calls when
            // disposing.
            LiveLogger.LogModeChanged += this.HandleLogModeChanged;
        }

        private void UnsubscribeEvents()
        {
            LiveLogger.LogModeChanged -= this.HandleLogModeChanged;
        }

        private void LoadStrings()
        {
        }

        private void PopulateDataGrid()
        {
            this.Cursor = Cursors.WaitCursor;
            // Buttons are enabled before the data arrives. Delete and Delete All still obey the
            // log-mode rule.
            this.EnableButtons();
            this.dataGridViewSetList.Visible = true;
            this.loadingCircle.Visible = true;
            this.labelSelect.Text = "Please wait...";
            var cts = new CancellationTokenSource();
            // The token only keeps the task from starting if the control is disposed first. The
            // delegate itself never checks it.
            var worker = new Task<List<LoggerDeviceData>>(() => this.parameterDataService.GetLoggerDataBySerialNumbers().ToList(), cts.Token);

            // ContinueWith runs each continuation whatever the outcome. On a fault, loggerData
            // keeps its previous contents (empty on the first load), that list is still bound, and
            // PostPopulate still runs.
            worker.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // t.Exception is an AggregateException. GetBaseException returns the root
                        // error, so the message shows the service's own text.
                        new Dispatcher(this, () => this.messageService.ShowMessage(t.Exception.GetBaseException().Message, "EST Logger"));
                    }
                    else
                    {
                        this.loggerData = t.Result;
                    }
                })
                .ContinueWith(t => new Dispatcher(this, () => this.bindingSourceSet.DataSource = this.loggerData))
                .ContinueWith(t => new Dispatcher(this, this.PostPopulate));

            worker.Start();
            // Cancels the load if the control is disposed before the task has begun.
            this.Disposed += (s, e) =>
            {
                cts.Cancel();
            };
        }

        /// <summary>
        /// Restores the instruction text and the buttons, then clears any row selection left by
        /// binding so no row starts out marked for deletion.
        /// </summary>
        private void PostPopulate()
        {
            this.labelSelect.Text = "Select the data set(s) you wish to delete. You can multi-select items using shift-click, ctrl-click or click-drag.";
            this.Cursor = Cursors.Default;
            this.EnableButtons();
            this.loadingCircle.Visible = false;
            this.SetSelectedRowsToNone();
        }

        /// <summary>
        /// The two select buttons are re-enabled unconditionally, while the delete actions defer to
        /// the log-mode rule.
        /// </summary>
        private void EnableButtons()
        {
            this.SetAllowedUserActionsState();
            this.buttonSelectAll.Enabled = true;
            this.buttonSelectNone.Enabled = true;
        }

        private void HandleLogModeChanged(object sender, EventArgs e)
        {
            this.currentLogMode = LiveLogger.LogMode;
            this.SetAllowedUserActionsState();
        }

        /// <summary>
        /// Only LogMode.Normal allows deleting. Any other mode disables both delete buttons and the
        /// whole context menu, including its select items.
        /// </summary>
        private void SetAllowedUserActionsState()
        {
            this.buttonDelete.Enabled = this.currentLogMode == LogMode.Normal;
            this.buttonDeleteAll.Enabled = this.currentLogMode == LogMode.Normal;

            this.dataGridContextMenu.Enabled = this.currentLogMode == LogMode.Normal;
        }

        private void bindingSourceSet_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void ButtonDeleteAll_Click(object sender, EventArgs e)
        {
            // Two confirmations are needed. Because && short-circuits, the second question is
            // asked only if the first is accepted.
            if (this.messageService.AskQuestion("Please confirm that you wish to delete ALL records.", "EST Logger")
                && this.messageService.AskQuestion("This operation is non-reversible. Please confirm that you want to delete ALL data sets.", "EST Logger"))
            {
                // Selecting every row lets Delete All reuse the selected-row delete path.
                this.dataGridViewSetList.SelectAll();
                this.DeleteSelectedRows();
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            // SelectWorking brackets the call so the wait cursor and spinner show while the grid
            // selects every row.
            this.SelectWorking(true);
            this.dataGridViewSetList.SelectAll();
            this.SelectWorking(false);
        }

        private void buttonSelectNone_Click(object sender, EventArgs e)
        {
            this.SelectWorking(true);
            foreach (DataGridViewRow drv in this.dataGridViewSetList.SelectedRows)
            {
                drv.Selected = false;
            }

            this.SelectWorking(false);
        }

        /// <summary>
        /// Shared by the Delete Selected button and the matching context menu item.
        /// </summary>
        private void DeleteClicked(object sender, EventArgs e)
        {
            int countselected = this.dataGridViewSetList.SelectedRows.Count;
            if (countselected == 0)
            {
                this.messageService.ShowMessage("No logs have been selected.", "Row Selection Required");
                return;
            }

            // For example, 1 selected row gives "delete 1 record" and 3 give "delete 3 records".
            if (this.messageService.AskQuestion(
                $"Please confirm that you wish to delete {countselected} record{(countselected != 1 ? "s" : string.Empty)}",
                "EST Logger"))
            {
                this.DeleteSelectedRows();
            }
        }

        /// <summary>
        /// Deletes the parameter and then the device for one DeviceID through the service, then
        /// drops the first matching entry from loggerData. If either service call throws, the list
        /// entry stays and the exception ends the ForEach in DeleteSelectedRows.
        /// </summary>
        private void DeleteRecord(int id)
        {
            this.parameterDataService.DeleteParameter(id);
            this.parameterDataService.DeleteDeviceByID(id);
            var sn = this.loggerData.FindIndex(ld => ld.DeviceID == id);
            if (sn >= 0)
            {
                this.loggerData.RemoveAt(sn);
            }
        }

        private void DeleteSelectedRows()
        {
            this.NotifyUiWorkCommencing();
            this.DisableButtons();
            // Forces the spinner's panel to paint now, before the synchronous deletes keep the
            // thread busy.
            this.loadingCircle.Parent.Refresh();
            // Cell 13 is the hidden DeviceID column, the fourteenth in the designer's column
            // order. Reordering the columns there changes which value is read here.
            var ids = this.dataGridViewSetList.Rows
                .Cast<DataGridViewRow>()
                .Where(r => r.Selected)
                .Select(r => Convert.ToInt32(r.Cells[13].Value)).ToList();
            
            // Take(Count).ToList() makes a separate list with the same ids, which the task walks
            // independently of ids.
            var idscopy = ids.Take(ids.Count).ToList();
            var cts = new CancellationTokenSource();
            this.Disposed += (s, ev) => { cts.Cancel(); };
            var deleteTask = new Task(() => idscopy.ForEach(this.DeleteRecord), cts.Token);
            // RunSynchronously executes the delete loop on the current thread and returns when it
            // ends, so IsFaulted can be checked right after.
            deleteTask.RunSynchronously();
            if (deleteTask.IsFaulted)
            {
                this.messageService.ShowMessage(deleteTask.Exception.GetBaseException().Message, "EST Logger");
                // Entries deleted before the failing id were already removed from loggerData by
                // DeleteRecord. Clearing ids skips the pruning loop below.
                ids.Clear();
            }

            // remove from list
            while (ids.Any())
            {
                // After a successful run, DeleteRecord has already removed each id's first entry.
                // This pass therefore removes another entry for an id only when one more shares
                // that DeviceID.
                var sn = this.loggerData.FindIndex(ld => ld.DeviceID == ids[0]);
                if (sn >= 0)
                {
                    this.loggerData.RemoveAt(sn);
                }

                ids.RemoveAt(0);
            }

            this.PostDelete();
        }

        private void DisableButtons()
        {
            this.buttonDelete.Enabled = false;
            this.buttonDeleteAll.Enabled = false;
            this.buttonSelectAll.Enabled = false;
            this.buttonSelectNone.Enabled = false;
        }

        private void NotifyUiWorkCommencing()
        {
            this.Cursor = Cursors.WaitCursor;
            this.loadingCircle.Visible = true;
            this.labelSelect.Text = $"Please wait...";
        }

        private void NotifyUiWorkCompleted()
        {
            this.Cursor = Cursors.Default;
            // Leaves the prompt blank after a delete rather than restoring the instruction text.
            this.labelSelect.Text = string.Empty;
            this.loadingCircle.Visible = false;
        }

        private void PostDelete()
        {
            // loggerData is a plain List and raises no change notifications, so the grid must be
            // told to re-read it. Passing false keeps the column schema.
            this.bindingSourceSet.ResetBindings(false);
            this.EnableButtons();
            this.NotifyUiWorkCompleted();
        }

        private void selectAll_Click(object sender, EventArgs e)
        {
            this.dataGridViewSetList.SelectAll();
        }

        private void selectNone_Click(object sender, EventArgs e)
        {
            this.SetSelectedRowsToNone();
        }

        /// <summary>
        /// Called off the UI thread, it posts the update with BeginInvoke and returns before the
        /// update runs. Otherwise it applies the update directly.
        /// </summary>
        private void SelectWorking(bool isWorking)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { this.Cursor = isWorking ? Cursors.WaitCursor : Cursors.Default; this.loadingCircle.Visible = isWorking; }));
                return;
            }

            this.Cursor = isWorking ? Cursors.WaitCursor : Cursors.Default;
            this.loadingCircle.Visible = isWorking;
        }

        private void SetContextMenuAction()
        {
            this.selectAll.Click += this.selectAll_Click;
            this.selectNone.Click += this.selectNone_Click;
            this.deleteSelected.Click += this.DeleteClicked;
        }

        private void SetSelectedRowsToNone()
        {
            // Ensure no rows are selectedd
            foreach (DataGridViewRow row in this.dataGridViewSetList.Rows)
            {
                row.Selected = false;
            }
        }

        private void TimerstartTick(object sender, EventArgs e)
        {
            // The timer is disabled first so it fires only once per enable.
            this.timerstart.Enabled = false;
            this.PopulateDataGrid();
        }
    }
}
