/*
 * Reads which extended logs a selected datalogger device holds, shows them in an editable grid,
 * then downloads the chosen logs one after another and stores every entry received. When the page
 * activates, an occupancy query runs on a pool thread and fills the bound summary list. Next
 * queues the selected rows, and AcquireNextLog then works through the queue. Each log pairs an
 * ExtendedLogAcquisitionService download task with a PersistRecords consumer task, and the
 * logger's completion event starts the next log. The fields core, currentSummary and tokenSource
 * are shared by these steps and are replaced for each log, while a single date picker laid over
 * the grid edits the date cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Common.Enumerations;
using Selronex.Toolkit.Common.Extensions;
using Selronex.Toolkit.Common.Generic;
using Selronex.Toolkit.Interfaces.Services;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.MiscMonitors;
using Selronex.Toolkit.Plf.Services;
using Selronex.Toolkit.Plf.Serial.CommsCore;
using Selronex.Toolkit.Plf.Lon.CommsCore;
using Selronex.Toolkit.Wizard.Ui;
using Selronex.Toolkit.DataLogger.DataObjects;

namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    /// <summary>
    /// Wizard page whose SetActive, WizardNext, WizardBack and WizardCancelled events are wired to
    /// the On... handlers inside InitializeComponent, not in the constructor.
    /// </summary>
    public class WizardK70Gather : InternalWizardPage
    {
        /// <summary>
        /// Supplies the device list and the system ID used when storing entries, and receives the
        /// results text; unlike the three services it is stored without a null check.
        /// </summary>
        private readonly InternalLogPanel internalLogPanel;
        /// <summary>
        /// Receives the parsed parameter and session entries that PersistRecords hands on from a
        /// background thread.
        /// </summary>
        private readonly IParameterDataService parameterDataService;


        /// <summary>
        /// One picker shared by both date columns; it lives in the grid's Controls and is moved
        /// over whichever date cell is entered, rather than being hosted in a cell.
        /// </summary>
        private DateTimePicker _datePicker = new DateTimePicker();

        /// <summary>
        /// Applied both to fresh rows and to rows updated from occupancy.
        /// </summary>
        private ulong minCollectionThreshold = 60000;
        /// <summary>
        /// IsStandardDataRow compares the Log cell's displayed text with this value, so it must
        /// match what LogName shows for the standard log.
        /// </summary>
        private string standardLogLabel = "Standard Data";
        /// <summary>
        /// Must equal the HeaderText given to the LogName column in InitializeComponent, or
        /// IsStandardDataRow never finds the Log cell.
        /// </summary>
        private string logColumnHeaderText = "Log";
        /// <summary>
        /// Chosen again on each activation; PersistRecords and LogParameterType read its type ID
        /// and parameter ID from background threads.
        /// </summary>
        private DataloggerDevice currentDataloggerDevice;

        /// <summary>
        /// Row whose log is downloading now. The progress and completion handlers write to it, and
        /// OnWizardCancelled treats a non-null value as a transfer being under way; it is not reset
        /// to null when the queue ends.
        /// </summary>
        private DeviceLogSummary currentSummary;


        private readonly ISystemConfigProvider configProvider;
        private readonly ILoggingService loggingService;

        /// <summary>
        /// Set when the first log starts and never cleared. It blocks the Total Required toggle
        /// from then on.
        /// </summary>
        private bool acquisitionStarted = false;
        /// <summary>
        /// Set once the queue runs dry, which switches OnWizardNext from starting a download to
        /// leaving the page; nothing clears it again.
        /// </summary>
        private bool acquisitionCompleted = false;
        private readonly TaskScheduler uiScheduler;
        /// <summary>
        /// Comms link that is used for both the occupancy read and the downloads; it is taken from
        /// the selected device on activation and again in GetLogSummaryData.
        /// </summary>
        private AbstractCommsCore core;
        /// <summary>
        /// Replaced by AcquireNextLog for each log; the source created in the constructor only
        /// covers a cancel or Dispose before any log starts.
        /// </summary>
        private CancellationTokenSource tokenSource;

        /// <summary>
        /// Three dependencies throw ArgumentNullException when null. Grid events and the date
        /// picker are wired after InitializeComponent, because the grid they attach to is created
        /// there.
        /// </summary>
        public WizardK70Gather(InternalLogPanel internalLogPanel, IParameterDataService parameterDataService,
            ISystemConfigProvider configProvider, ILoggingService loggingService)
        {
            this.parameterDataService = parameterDataService ?? throw new ArgumentNullException(nameof(parameterDataService));
            this.loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            this.internalLogPanel = internalLogPanel;
            this.configProvider = configProvider ?? throw new ArgumentNullException(nameof(configProvider));

            // Must run before the lines below, since dataGridViewLogsAvailable and the column
            // fields are created here.
            InitializeComponent();

            Banner.Subtitle = "";
            Dock = DockStyle.Fill;
            Name = "WizardK70Gather";

            tokenSource = new CancellationTokenSource();

            // Captured on the constructing thread, which for a control is the UI thread.
            uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();

            _datePicker.Visible = false;
            _datePicker.ShowUpDown = true;
            _datePicker.Format = DateTimePickerFormat.Custom;
            // Same pattern as the StartDate and FinishDate cell styles, so text the picker writes
            // back matches what the cells display.
            _datePicker.CustomFormat = "dd/MM/yyyy HH:mm:ss";
            _datePicker.ValueChanged += _datePicker_ValueChanged;
            // As a child of the grid, the picker takes grid-relative coordinates, which is what
            // GetCellDisplayRectangle returns in ShowDatePicker.
            dataGridViewLogsAvailable.Controls.Add(_datePicker);
            dataGridViewLogsAvailable.CellEnter += DataGridView1_CellEnter;
            dataGridViewLogsAvailable.CellLeave += DataGridView1_CellLeave;

            // A double-click on any cell comes here; HandleMinimalAcquisitionSelection filters it
            // down to the Total Required cell of the standard row.
            dataGridViewLogsAvailable.CellDoubleClick += DataGridViewLogsAvailableOnCellClick;
        }

        private void EnableWizardButtons()
        {
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
        }

        /// <summary>
        /// Buttons stay disabled while occupancy is read on a pool thread. The continuation runs
        /// whether or not that read threw, so the page is always re-enabled.
        /// </summary>
        private void OnSetActive(object sender, CancelEventArgs e)
        {
            // All buttons are cleared before any work starts, so Next cannot be pressed while the
            // summaries are still being filled.
            SetWizardButtons(WizardButtons.None);
            Banner.Title = "Determining log occupancy, please wait ...";

            // Rows are rebuilt with default values before the device is looked up, so the grid
            // shows every extended log even when no device is selected.
            Init_Data();
            currentDataloggerDevice = GetSelectedDevice();
            SetSystemLabelText();
            // With no selected device, the page is left with its buttons disabled.
            if (currentDataloggerDevice == null)
            {
                return;
            }

            core = currentDataloggerDevice.CurrentCommsCore;

            // Disabled so the user cannot edit rows while the pool thread writes occupancy values
            // into the same objects.
            dataGridViewLogsAvailable.Enabled = false;

            Task.Factory.StartNew(GetLogSummaryData)
                .ContinueWith(task => { CompleteSetActive(); });
        }

        /// <summary>
        /// Called from the pool-thread continuation, so the UI is updated through Invoke.
        /// </summary>
        private void CompleteSetActive()
        {
            Invoke((MethodInvoker)(() =>
            {
                dataGridViewLogsAvailable.Enabled = true;
                // Only Next is enabled here, so Back stays unavailable once occupancy has been
                // read.
                SetWizardButtons(WizardButtons.Next);
                Banner.Title = "Select logs to acquire.";
            }));
        }


        /// <summary>
        /// Fills each summary from the occupancy read. Logs the device does not report keep the
        /// defaults set in InitLogSummaries. The reported start and end become both the editable
        /// range and the MinDate and MaxDate used later to detect edits.
        /// </summary>
        private void GetLogSummaryData()
        {
            core = currentDataloggerDevice.CurrentCommsCore;

            // The device's base parameter ID is narrowed to ushort for the occupancy service.
            var parameterId = (ushort) currentDataloggerDevice.Device.BaseParameterID;
            // This block size applies only to the occupancy query, not to the record download.
            var blockSize = 3;

            var logOccupancyService = new LogOccupancyService(core, parameterId, blockSize, loggingService);
            // Every extended identity in the list is queried in one call, and ToList runs the
            // query once so the loop below does not enumerate it again.
            var occupancies =
                logOccupancyService.GetLogOccupancy(logSummaries.Select(s => s.Identity)).ToList();

            if (occupancies.Any())
            {
                foreach (var logOccupancyResult in occupancies)
                {
                    // Results are matched to rows by Identity; a result for an identity with no
                    // row is skipped.
                    var summary = logSummaries.FirstOrDefault(s => s.Identity == logOccupancyResult.LogIdentity);
                    if (summary != null)
                    {
                        summary.RecordCount = logOccupancyResult.RecordCount;
                        summary.StartDate = logOccupancyResult.StartDate;
                        summary.FinishDate = logOccupancyResult.EndDate;
                        summary.MinDate = logOccupancyResult.StartDate;
                        summary.MaxDate = logOccupancyResult.EndDate;
                        summary.ObjectId = logOccupancyResult.ObjectId;
                        summary.Status = LogAcquisitionStatus.Waiting;
                        // Resets the threshold on rows the device reported, so reported rows and
                        // fresh rows carry the same value.
                        summary.CollectionThreshold = minCollectionThreshold;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first device marked Selected, or null when the list is null or none is
        /// marked.
        /// </summary>
        private DataloggerDevice GetSelectedDevice()
        {
            var devices = internalLogPanel.DataLoggerDeviceList;

            return devices?.FirstOrDefault(d => d.Selected);
        }

        /// <summary>
        /// The first Next queues the selected logs and starts the download. Setting e.Cancel keeps
        /// the wizard on this page, and after completion the next Next moves to the summary page.
        /// </summary>
        private void OnWizardNext(object sender, WizardPageEventArgs e)
        {
            // Before completion every Next stays on this page, either to start the download or to
            // ask for a selection.
            if (!acquisitionCompleted)
            {
                e.Cancel = true;
                if (logSummaries.Any(s => s.Selected))
                {
                    foreach (var logSummary in logSummaries.Where(s => s.Selected))
                    {
                        // Rows needing no records are not queued. If none are queued, the first
                        // AcquireNextLog call completes at once.
                        if (logSummary.TotalRequired > 0)
                            acquisitionQueue.Enqueue(logSummary);
                    }

                    // OnWizardNext runs on the UI thread, so this Invoke updates the banner at
                    // once, before the chain starts.
                    Invoke((MethodInvoker)(() => { Banner.Title = "Acquiring Logs, please wait ..."; }));

                    // Buttons go off and the selection and date columns become read-only before
                    // the first log starts, so the queued rows cannot change during the download.
                    SetWizardButtons(WizardButtons.None);
                    DisableDataGridViewSelections();
                    AcquireNextLog();
                }
                else
                {
                    MessageBox.Show("Please select logs to acquire.");
                }
            }
            else
            {
                internalLogPanel.ResultsMessage = GetResultsSummaryMessage();
                // Page name the wizard switches to; it must match the name of the completion page.
                e.NewPage = "WizardComplete";
            }
        }

        /// <summary>
        /// Adds one line per selected row whose device count is non-zero: the log's nice name, then
        /// the records retrieved and the final status. A selected row with zero entries is left
        /// out. When nothing qualifies, the result is an empty string.
        /// </summary>
        private string GetResultsSummaryMessage()
        {
            var sb = new StringBuilder();
            foreach (var summary in logSummaries)
            {
                if (summary.Selected && summary.RecordCount != 0)
                {
                    sb.Append(summary.Identity.ToNiceName());
                    sb.AppendLine($"\t - Retrieved {summary.RecordsAcquired} \t\t - Status: {summary.Status}");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Indexes follow the AddRange order: 0 is Selected, 4 is StartDate and 5 is FinishDate.
        /// </summary>
        private void DisableDataGridViewSelections()
        {
            // Column 4 is StartDate and 5 is FinishDate; TotalRequired is already read-only from
            // the designer.
            dataGridViewLogsAvailable.Columns[0].ReadOnly = true;
            dataGridViewLogsAvailable.Columns[4].ReadOnly = true;
            dataGridViewLogsAvailable.Columns[5].ReadOnly = true;
        }

        /// <summary>
        /// Filled on the UI thread before the first AcquireNextLog. After that only the completion
        /// chain dequeues from it, one item for each finished log.
        /// </summary>
        private Queue<DeviceLogSummary> acquisitionQueue = new Queue<DeviceLogSummary>();


        /// <summary>
        /// A fresh token source is made for every log. A cancel therefore stops only the log in
        /// progress, and the next queued log starts with a new token. When the queue is empty the
        /// page is marked complete, and the next click on Next leaves the page.
        /// </summary>
        private void AcquireNextLog()
        {
            
            // Replaced before the empty check, so Dispose and OnWizardCancelled always act on the
            // latest source.
            tokenSource = new CancellationTokenSource();
            
            if (!acquisitionQueue.Any())
            {
                // Set before AcquisitionCompleted, so a Next clicked as soon as the button returns
                // already takes the leave-page branch.
                acquisitionCompleted = true;
                AcquisitionCompleted();
                return;
            }

            // Each log is taken from the queue only after the previous one has completed, so no
            // two logs ever download at the same time.
            var summary = acquisitionQueue.Dequeue();

            AcquireLogs(summary);
        }

        /// <summary>
        /// Reached from the logger's completion event on its own thread, or directly from
        /// OnWizardNext when nothing was queued, so the UI changes go through Invoke.
        /// </summary>
        private void AcquisitionCompleted()
        {
            Invoke((MethodInvoker)(() =>
                {
                    Banner.Title = "Log Acquisition Complete";
                    // Cancel is switched off once every log is done, so OnWizardCancelled can no
                    // longer fire for the last currentSummary.
                    EnableCancelButton(false);
                    SetWizardButtons(WizardButtons.Next);
                }
            ));
        }

        /// <summary>
        /// Serial and LON cores use blocks of 100 and every other core uses 500. The exact type
        /// test means a subclass of either core gets 500.
        /// </summary>
        private int GetDefaultBlockSize()
        {
            // With no core known yet, the larger default is returned.
            if (core == null)
            {
                return 500;
            }

            // For example, a SerialCore gives 100, while a network core gives 500.
            return core.GetType() == typeof(SerialCore) || core.GetType() == typeof(LonCore) ? 100 : 500;
        }

        /// <summary>
        /// The block size can be overridden only in developer mode. It needs a
        /// Use&lt;protocol&gt;CustomBlock flag that is present and true, plus a stored size for
        /// that protocol; if either lookup fails, the default is used.
        /// </summary>
        private int GetPreferredBlockSize()
        {
            var defaultSize = GetDefaultBlockSize();

            // Outside developer mode the user configuration is not read at all.
            if (!configProvider.IsDeveloperMode)
            {
                return defaultSize;
            }

            var protocol = string.Empty;
            // Only a core check is made here. It relies on core being non-null, unlike
            // GetDefaultBlockSize.
            if (core.GetType() == typeof(SerialCore) || core.GetType() == typeof(LonCore))
            {
                // LonCore shares the Serial settings keys with SerialCore.
                protocol = "Serial";
            }
            else
            {
                protocol = "TcpIp";
            }

            // For the Serial protocol this reads "UseSerialCustomBlock" and then
            // "SerialCustomBlockSizeText"; otherwise it reads the matching TcpIp keys.
            var customBlock = configProvider.UserConfiguration.TryGetValue("Use" + protocol + "CustomBlock", out bool enableCustomBlock);
            if (!customBlock)
            {
                return defaultSize;
            }

            if (enableCustomBlock && configProvider.UserConfiguration.TryGetValue(protocol + "CustomBlockSizeText", out int customBlockSize))
            {
                // The stored size is returned as it is, without being compared to the default.
                return customBlockSize;
            }

            return defaultSize;
        }

        private int GetRequestedBlockSize()
        {
            // Forwards to GetPreferredBlockSize, so any change to the size rules belongs there.
            return GetPreferredBlockSize();
        }

        /// <summary>
        /// Starts one log's download and, alongside it, a consumer that stores the entries as they
        /// arrive. Both tasks share the current token, so cancelling stops the pair together. Any
        /// exception here is logged, the log is marked as failed and the queue moves on to the
        /// next log.
        /// </summary>
        private void AcquireLogs(DeviceLogSummary summary)
        {
            try
            {
                // Set as soon as any log begins, which locks the Total Required toggle for the
                // rest of the page's life.
                acquisitionStarted = true;
                // Must be set before the logger exists, because its events and
                // GetLoggerActionForSelection read currentSummary.
                currentSummary = summary;
                int blockSize = GetRequestedBlockSize();

                // Both handlers are attached before either task starts, so no progress or
                // completion event can be raised unheard.
                var logger = new ExtendedLogAcquisitionService(summary.ObjectId, core, tokenSource.Token, loggingService, blockSize);
                logger.AcquisitionCompleted += Logger_AcquisitionCompleted;
                logger.AcquisitionProgress += Logger_AcquisitionProgress;
                Action action = GetLoggerActionForSelection(logger, summary);

                // If the token is already cancelled, Start throws. The catch only logs the task's
                // own exception, so the log is not acquired and no completion event moves the
                // queue on.
                var task = new Task(action, tokenSource.Token, TaskCreationOptions.PreferFairness);
                
                try
                {
                    task.Start();
                }
                catch (Exception e)
                {
                    LogTaskError(task, "K70Gather AcquireTask");
                }
                
                // LongRunning gives the polling loop in PersistRecords a dedicated thread instead
                // of holding a pool thread for the whole download.
                var persistTask = new Task(() => {PersistRecords(logger);}, tokenSource.Token, TaskCreationOptions.LongRunning);
                
                try
                {
                    persistTask.Start();
                }
                catch (Exception e)
                {
                    LogTaskError(persistTask, "K70Gather PersistTask");
                }
            }
            catch (Exception e)
            {
                // An exception on this path never reaches the completion event, so the row is
                // marked failed here and the chain moves on directly.
                loggingService.Error(GetType(), nameof(AcquireLogs), e);
                summary.Status = LogAcquisitionStatus.Error;
                ChangeProgressColour(summary);
                // Recurses on the current thread; with every log failing, each one adds a level to
                // the stack until the queue is empty.
                AcquireNextLog();
            }
        }

        /// <summary>
        /// Picks the overload from how the row was edited. A changed TotalRequired takes priority
        /// and passes RecordCount minus TotalRequired as the count. Otherwise the dates are
        /// compared with the occupancy range: both unchanged fetches everything, only the start
        /// moved fetches from that date, and anything else fetches the given range.
        /// </summary>
        private Action GetLoggerActionForSelection(ExtendedLogAcquisitionService logger, DeviceLogSummary summary)
        {
            Action action;
            // For example, RecordCount 1000 with TotalRequired 200 passes 800 as the count.
            if (summary.RecordCount != summary.TotalRequired)
            {
                action = () => { logger.AcquireLog(summary.Identity, summary.RecordCount - summary.TotalRequired); };
            }
            else if (summary.StartDate == currentSummary.MinDate && summary.FinishDate == currentSummary.MaxDate)
            {
                action = () => { logger.AcquireLog(summary.Identity); };
            }
            else if (summary.StartDate != currentSummary.MinDate && summary.FinishDate == currentSummary.MaxDate)
            {
                action = () => { logger.AcquireLog(summary.Identity, summary.StartDate); };
            }
            else
            {
                action = () => { logger.AcquireLog(summary.Identity, summary.StartDate, summary.FinishDate); };
            }

            return action;
        }

        /// <summary>
        /// Flatten unwraps nested AggregateExceptions so each inner exception is logged on its own;
        /// a task with no exception logs nothing.
        /// </summary>
        void LogTaskError(Task task, string message)
        {
            if (task.Exception != null)
            {
                foreach (var e in task.Exception.Flatten().InnerExceptions)
                {
                    loggingService.Error(GetType(), message, e);
                }
            }
        }
        
        /// <summary>
        /// Drains the logger's response queue on a background thread until acquisition ends. Each
        /// entry is handed to the parameter or session store according to its type. Any exception
        /// ends the loop and is only logged.
        /// </summary>
        private void PersistRecords(ExtendedLogAcquisitionService logger)
        {
            try
            {
                // Passed to the store with each entry, so it numbers the entries in the order they
                // were dequeued for this log.
                int logCounter = 0;


                if (logger == null)
                {
                    loggingService.ErrorFormatted(GetType(), "PersistRecords: Logger was null!");
                    return;
                }

                // A Cancelled status ends the loop at once, even with entries still queued.
                // Finished or Error only ends it once the queue is empty, so entries received
                // before the end are still stored.
                while (logger.Status != LogAcquisitionStatus.Cancelled)
                {
                    // The status is read before the queue, so entries queued just before the
                    // end are still seen.
                    if ((logger.IsAcquisitionFinished ||
                         logger.Status == LogAcquisitionStatus.Cancelled ||
                         logger.Status == LogAcquisitionStatus.Error) &&
                        !logger.LogAccessResponses.Any())
                    {
                        return;
                    }

                    EnvtLogAccessResponse envtAccessResponse;

                    // An empty queue while acquisition is still running waits a moment before
                    // polling again.
                    if (!logger.LogAccessResponses.TryDequeue(out envtAccessResponse))
                    {
                        Thread.Sleep(10);
                        continue;
                    }

                    // Entry types not listed here are dequeued and dropped without being stored.
                    switch (envtAccessResponse.EntryType)
                    {
                        case EnvtMessageType.Logged_ParameterStream:
                            // Each entry type is cut to the byte length its parser takes: 24 here,
                            // 26 for the restructured types and 45 for session data.
                            LogParameterType(
                                currentDataloggerDevice.DeviceTypeID,
                                envtAccessResponse.EntryData.Take(24), 
                                envtAccessResponse.LogIdent, 
                                logCounter);
                            break;
                        case EnvtMessageType.Logged_ParameterStream_Restructured:
                        case EnvtMessageType.Logged_ParameterStream_Restructured_Env:
                            LogParameterType(
                                currentDataloggerDevice.DeviceTypeID,
                                envtAccessResponse.EntryData.Take(26), 
                                envtAccessResponse.LogIdent, 
                                logCounter);
                            break;
                        case EnvtMessageType.Logged_SessionData:
                            LogSessionDataType(
                                currentDataloggerDevice.DeviceTypeID,
                                currentDataloggerDevice.Device.BaseParameterID,
                                envtAccessResponse.EntryData.Take(45),
                                envtAccessResponse.LogIdent, 
                                logCounter);
                            break;
                    }

                    // The counter also advances for entry types not handled above. It therefore
                    // counts every response dequeued, not only the stored ones.
                    logCounter++;
                }
            }
            catch (Exception e)
            {
                loggingService.Error(GetType(), nameof(PersistRecords), e);
            }
        }

        /// <summary>
        /// When the device or its Device is null, parameter ID 1 is used. A failure is logged with
        /// its message only, so a single bad entry does not end PersistRecords' loop.
        /// </summary>
        private void LogParameterType(int deviceType, IEnumerable<byte> data, LogIdentity logIdent, int logCounter)
        {
            try
            {
                // Materialises the trimmed bytes; an entry shorter than the trim length yields a
                // shorter array.
                byte[] parameterData = data.ToArray();
                var parameterMessage = new ParameterMessage(currentDataloggerDevice?.Device?.BaseParameterID ?? 1, deviceType, parameterData, loggingService);
                parameterDataService.LogParameter(core, internalLogPanel.DataLogSystemID, parameterMessage, true,
                    logIdent, logCounter);
            }
            catch (Exception e)
            {
                loggingService.ErrorFormatted(GetType(), "Converting Param Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// deviceId here is the base parameter ID passed by PersistRecords. As in LogParameterType,
        /// a failure is logged and the loop carries on.
        /// </summary>
        private void LogSessionDataType(int deviceType, int deviceId, IEnumerable<byte> data, LogIdentity logIdent, int logCounter)
        {
            try
            {
                byte[] payload = data.ToArray();
                var sessionData = new EnvtSessionData(payload);
                parameterDataService.LogSession(core, deviceId,internalLogPanel.DataLogSystemID, sessionData, logIdent, logCounter);
            }
            catch (Exception e)
            {
                loggingService.ErrorFormatted(GetType(), "Converting SessionData Error: {0}", e.Message);
            }
        }

        /// <summary>
        /// Applies the count to currentSummary, not to anything from sender, which holds because
        /// only one log downloads at a time.
        /// </summary>
        private void Logger_AcquisitionProgress(object sender, AcquisitionProgressEventArgs e)
        {
            UpdateSummaryProgress(currentSummary, e.Acquired);
        }

        /// <summary>
        /// Runs on the logger's thread. It records the final status, colours the row on cancel or
        /// error, and then chains to the next queued log.
        /// </summary>
        private void Logger_AcquisitionCompleted(object sender, AcquisitionCompletedEventArgs e)
        {
            // The status is stored before the chain moves on, so GetResultsSummaryMessage later
            // reports each log's final state.
            currentSummary.Status = e.Status;

            if (e.Status == LogAcquisitionStatus.Acquired)
            {
                // Only a fully acquired log gets a final progress update from the completion
                // count.
                UpdateSummaryProgress(currentSummary, e.Acquired);
            }

            if (e.Status == LogAcquisitionStatus.Cancelled || e.Status == LogAcquisitionStatus.Error)
            {
                ChangeProgressColour(currentSummary);
            }

            // Runs on the logger's thread, so the next log's tasks are created from there rather
            // than from the UI thread.
            AcquireNextLog();
        }

        /// <summary>
        /// Hides the grid and resets the shared panel before the wizard returns to device
        /// selection.
        /// </summary>
        private void OnWizardBack(object sender, WizardPageEventArgs e)
        {
            dataGridViewLogsAvailable.Visible = false;
            Banner.Subtitle = "Please select the equipment you wish to gather data from.";
            internalLogPanel.Reset();
        }

        /// <summary>
        /// The list captures SynchronizationContext.Current when fields initialise, which is during
        /// construction on the UI thread.
        /// </summary>
        private ThreadedBindingList<DeviceLogSummary> logSummaries =
            new ThreadedBindingList<DeviceLogSummary>(SynchronizationContext.Current);

        private void Init_Data()
        {
            InitLogSummaries();

            // Replaces the design-time binding source with the live list; AutoGenerateColumns is
            // off, so the designer columns bind by DataPropertyName.
            dataGridViewLogsAvailable.DataSource = logSummaries;
            dataGridViewLogsAvailable.Visible = true;
        }


        /// <summary>
        /// Only once a log has been started does Cancel stay on the page and stop the current
        /// transfer. Before that, currentSummary is null and the wizard cancels normally.
        /// </summary>
        private void OnWizardCancelled(object sender, CancelEventArgs e)
        {
            if (currentSummary != null)
            {
                e.Cancel = true;
                // Marked Cancelled and coloured at once, without waiting for the logger to report.
                currentSummary.Status = LogAcquisitionStatus.Cancelled;
                ChangeProgressColour(currentSummary);
                // Cancels only the current log's token. The completion event then calls
                // AcquireNextLog, which makes a new source for any log still queued.
                tokenSource.Cancel();
            }
        }

        /// <summary>
        /// Fields created in InitializeComponent; the grid is public while the rest are private.
        /// </summary>
        public DataGridView dataGridViewLogsAvailable;
        private BindingSource dataloggerDeviceBindingSource;
        private DataGridViewTextBoxColumn eventsStoredDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private Label systemLabel;
        private DataGridViewCheckBoxColumn Selected;
        private DataGridViewTextBoxColumn LogName;
        private DataGridViewTextBoxColumn Identity;
        private DataGridViewTextBoxColumn RecordCount;
        private DataGridViewTextBoxColumn StartDate;
        private DataGridViewTextBoxColumn FinishDate;
        private DataGridViewTextBoxColumn TotalRequired;
        private DataGridViewTextBoxColumn RecordsAcquired;
        private DataGridViewProgressBarColumn ProgressPercent;
        private DataGridViewProgressBarColumn dataGridViewProgressBarColumn1;
        /// <summary>
        /// Marks a cancelled or failed row in red. It reinvokes itself when called off the UI
        /// thread.
        /// </summary>
        private void ChangeProgressColour(DeviceLogSummary deviceLogSummary)
        {
            // Checked against the grid, so calls from the logger's thread are re-run on the UI
            // thread.
            if (dataGridViewLogsAvailable.InvokeRequired)
            {
                Invoke((MethodInvoker) delegate { ChangeProgressColour(deviceLogSummary); });
            }
            else
            {
                foreach (DataGridViewRow row in dataGridViewLogsAvailable.Rows)
                {
                    // Rows are matched by Identity rather than by index, so the colour still lands
                    // on the right row.
                    if (row.DataBoundItem is DeviceLogSummary summary &&
                        summary.Identity == deviceLogSummary.Identity)
                    {
                        foreach (DataGridViewCell cell in row.Cells)
                        {
                            // Selected is the first column, so its checkbox is coloured before the
                            // progress cell. The break then stops the scan of that row.
                            if (cell is DataGridViewProgressCell)
                            {
                                (cell as DataGridViewProgressCell).ProgressBarColor = Color.Firebrick;
                                dataGridViewLogsAvailable.Refresh();
                                break;
                            }
                            else if (cell is DataGridViewCheckBoxCell)
                            {
                                (cell as DataGridViewCheckBoxCell).Style.BackColor = Color.Firebrick;
                                dataGridViewLogsAvailable.Refresh();
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Builds one row per extended LogIdentity. MinDate and MaxDate start at the widest values
        /// until occupancy narrows them. The list can never be null, so the early return never
        /// runs.
        /// </summary>
        private void InitLogSummaries()
        {
            // Keeps only identities for which IsExtended returns true, in enum order.
            var list = Enum.GetValues(typeof(LogIdentity)).OfType<LogIdentity>().Where(l => l.IsExtended());
            if (list == null)
            {
                return;
            }

            // Clears the rows before rebuilding, so each activation starts from fresh defaults.
            logSummaries.Clear();

            foreach (var l in list)
            {
                var summary = new DeviceLogSummary
                {
                    Identity = l,
                    CollectionThreshold = minCollectionThreshold,
                    MaxDate = DateTime.MaxValue,
                    MinDate = DateTime.MinValue
                };
                // Adds to the ThreadedBindingList, which the grid displays once Init_Data binds
                // it.
                logSummaries.Add(summary);
            }
        }

        /// <summary>
        /// Progress events arrive on the logger's thread. BeginInvoke queues the update without
        /// blocking the download while the UI thread redraws.
        /// </summary>
        private void UpdateSummaryProgress(DeviceLogSummary summary, ulong recordsAcquired)
        {
            // Tested on the page itself rather than the grid; both are on the same UI thread.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) delegate { UpdateProgress(summary, recordsAcquired); });
            }
            else
            {
                UpdateProgress(summary, recordsAcquired);
            }
        }

        /// <summary>
        /// Sets the acquired count and the percent bound to the progress column. Rows with no
        /// entries keep their percent unchanged.
        /// </summary>
        private static void UpdateProgress(DeviceLogSummary summary, ulong recordsAcquired)
        {
            // Set even when RecordCount is zero, so the Acquired column always shows the latest
            // count.
            summary.RecordsAcquired = recordsAcquired;
            // Tests RecordCount, while the percent below divides by TotalRequired.
            if (summary.RecordCount != 0)
            {
                // The division is integer arithmetic on the ulong values, so the percent is
                // truncated before rounding. For example, 999 acquired of 1000 required gives 99,
                // and 1500 of 1000 gives 150, which is then capped at 100.
                int progress =
                    Convert.ToInt32(Math.Round((decimal) ((recordsAcquired * 100) / summary.TotalRequired), 1));
                // Caps the value so the progress bar never goes past full.
                if (progress > 100)
                {
                    progress = 100;
                }

                summary.ProgressPercent = progress;
            }
        }

        /// <summary>
        /// Builds text such as the device name, its offset ID in brackets, then "on" and the core
        /// name.
        /// </summary>
        private void SetSystemLabelText()
        {
            var labelText = string.Empty;
            if (currentDataloggerDevice != null && currentDataloggerDevice.Device != null &&
                currentDataloggerDevice.CurrentCommsCore != null)
            {
                labelText =
                    $"{currentDataloggerDevice.Device.Name} ({currentDataloggerDevice.IDWithOffset}) on {currentDataloggerDevice.CurrentCommsCore.Name}";
            }

            // When the device, its Device or its core is missing, the label keeps its previous
            // text, which is "label1" from the designer the first time.
            if (string.IsNullOrEmpty(labelText))
            {
                return;
            }

            if (systemLabel.InvokeRequired)
            {
                // Called from OnSetActive on the UI thread, so this branch only runs when the
                // method is reached from another thread.
                Invoke(new Action(() => { systemLabel.Text = labelText; }));
            }
            else
            {
                systemLabel.Text = labelText;
            }
        }

        /// <summary>
        /// Double-clicking Total Required toggles minimal acquisition, but only before any
        /// acquisition starts. acquisitionStarted is never reset on this page.
        /// </summary>
        void DataGridViewLogsAvailableOnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Once any log has started, double-clicks are ignored for good.
            if (e == null || acquisitionStarted) return;
            HandleMinimalAcquisitionSelection(e);
        }

        private void HandleMinimalAcquisitionSelection(DataGridViewCellEventArgs e)
        {
            try
            {
                // A header double-click gives index -1; the indexer then throws, and the catch
                // below swallows it.
                if (dataGridViewLogsAvailable.Columns[e.ColumnIndex] == null)
                {
                    return;
                }

                var name = dataGridViewLogsAvailable.Rows[e.RowIndex].Cells[e.ColumnIndex]?.OwningColumn?.Name;

                // Only the column named TotalRequired is handled; other columns return.
                if (string.IsNullOrEmpty(name) || name != nameof(TotalRequired))
                {
                    return;
                }

                if (!IsStandardDataRow(e.RowIndex))
                {
                    return;
                }

                // The toggle is applied to the Standard summary found by Identity, after the row
                // check confirms the click was on that row.
                var summary = logSummaries.FirstOrDefault(l => l.Identity == LogIdentity.Standard);
                if (summary == null)
                {
                    return;
                }

                summary.ToggleTotalRequired();
            }
            catch
            {
                //ignored
            }
        }

        /// <summary>
        /// Finds the row's Log column by its header text and compares the cell value with the label
        /// of the standard log.
        /// </summary>
        private bool IsStandardDataRow(int rowIndex)
        {
            // Only indexes at or past the end are rejected here.
            if (rowIndex >= dataGridViewLogsAvailable.RowCount)
            {
                return false;
            }

            // Looks for the cell by its column header text, so renaming the Log header stops
            // IsStandardDataRow from matching.
            var colCell = dataGridViewLogsAvailable.Rows[rowIndex]
                .Cells
                .OfType<DataGridViewCell>()
                .ToList()
                .FirstOrDefault(c => c.OwningColumn.HeaderText == logColumnHeaderText);

            return colCell?.Value?.ToString() == standardLogLabel;
        }

        /// <summary>
        /// Sets ReadOnly on just this row's StartDate and FinishDate cells, found by column name;
        /// an index at or past the end is ignored.
        /// </summary>
        private void SetReadonlyStateDateCells(int rowIndex, bool isReadonly)
        {
            if (rowIndex >= dataGridViewLogsAvailable.RowCount)
            {
                return;
            }

            var cells = dataGridViewLogsAvailable.Rows[rowIndex]
                .Cells
                .OfType<DataGridViewCell>()
                .ToList();

            foreach (var cell in cells)
            {
                if (cell.OwningColumn.Name == nameof(StartDate) ||
                    cell.OwningColumn.Name == nameof(FinishDate))
                {
                    cell.ReadOnly = isReadonly;
                }
            }
        }


        #region Control events for Date TimePiker

        private void DataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var column = dataGridViewLogsAvailable.Columns[e.ColumnIndex];
                if (column != null)
                {
                    // Only the two date columns, matched by column name, bring up the picker.
                    if (column.Name == nameof(StartDate) || column.Name == nameof(FinishDate))
                    {
                        this.TryInvoke(() => ShowDatePicker(e.ColumnIndex, e.RowIndex));
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// If the current cell's text does not parse as a date, the picker stays hidden and the
        /// cell is edited as plain text.
        /// </summary>
        private void ShowDatePicker(int columnIndex, int rowIndex)
        {
            // cutOverflow is false, so the picker covers the whole cell even when it is partly
            // scrolled out of view.
            var currentCellRect = dataGridViewLogsAvailable.GetCellDisplayRectangle(columnIndex, rowIndex, false);

            _datePicker.Location = currentCellRect.Location;
            _datePicker.Width = currentCellRect.Width;
            try
            {
                // A null cell value throws on ToString and a text that fails to parse throws in
                // Parse; both land in the catch and leave the picker hidden.
                _datePicker.Value = DateTime.Parse(dataGridViewLogsAvailable.CurrentCell.Value.ToString());
            }
            catch
            {
                return;
            }

            _datePicker.Visible = true;
        }

        /// <summary>
        /// Writes the value back in the same format the date columns display.
        /// </summary>
        private void _datePicker_ValueChanged(object sender, EventArgs e)
        {
            // Writes to whichever cell is current, so it relies on CellLeave having hidden the
            // picker before focus moves elsewhere.
            this.TryInvoke(() =>
                dataGridViewLogsAvailable.CurrentCell.Value = _datePicker.Value.ToString("dd/MM/yyyy HH:mm:ss"));
        }

        /// <summary>
        /// Hiding on every cell leave stops the picker staying over a cell that is no longer being
        /// edited.
        /// </summary>
        private void DataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.TryInvoke(() => _datePicker.Visible = false);
        }

        #endregion

        /// <summary>
        /// Cancels any download still running so its tasks stop before the page's controls are
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Cancel is requested only once; a source already cancelled by OnWizardCancelled is
            // left as it is.
            if (disposing && tokenSource != null && !tokenSource.IsCancellationRequested)
            {
                tokenSource.Cancel();
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Designer setup. The AddRange order fixes the column indexes that
        /// DisableDataGridViewSelections and ChangeProgressColour depend on, and the wizard events
        /// are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 =
                new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 =
                new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewLogsAvailable = new System.Windows.Forms.DataGridView();
            this.dataloggerDeviceBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventsStoredDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.systemLabel = new System.Windows.Forms.Label();
            this.dataGridViewProgressBarColumn1 = new Selronex.Toolkit.Addins.DataLogger.Internal.DataGridViewProgressBarColumn();
            this.Selected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LogName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Identity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FinishDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalRequired = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordsAcquired = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProgressPercent = new Selronex.Toolkit.Addins.DataLogger.Internal.DataGridViewProgressBarColumn();
            ((System.ComponentModel.ISupportInitialize) (this.dataGridViewLogsAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.dataloggerDeviceBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(652, 81);
            this.Banner.Subtitle = "";
            this.Banner.Title = "";
            // 
            // dataGridViewLogsAvailable
            // 
            this.dataGridViewLogsAvailable.AllowUserToAddRows = false;
            this.dataGridViewLogsAvailable.AllowUserToDeleteRows = false;
            this.dataGridViewLogsAvailable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataGridViewLogsAvailable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLogsAvailable.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top
                                                                                             | System.Windows.Forms
                                                                                                 .AnchorStyles.Bottom)
                                                                                            | System.Windows.Forms
                                                                                                .AnchorStyles.Left)
                                                                                           | System.Windows.Forms
                                                                                               .AnchorStyles.Right)));
            this.dataGridViewLogsAvailable.AutoGenerateColumns = false;
            this.dataGridViewLogsAvailable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode
                .AllCells;
            this.dataGridViewLogsAvailable.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewLogsAvailable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewLogsAvailable.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle
                .SingleVertical;
            this.dataGridViewLogsAvailable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle
                .Single;
            this.dataGridViewLogsAvailable.ColumnHeadersHeightSizeMode = System.Windows.Forms
                .DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLogsAvailable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
                this.Selected,
                this.LogName,
                this.Identity,
                this.RecordCount,
                this.StartDate,
                this.FinishDate,
                this.TotalRequired,
                this.RecordsAcquired,
                this.ProgressPercent
            });
            this.dataGridViewLogsAvailable.DataSource = this.dataloggerDeviceBindingSource;
            this.dataGridViewLogsAvailable.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewLogsAvailable.Location = new System.Drawing.Point(2, 119);
            this.dataGridViewLogsAvailable.Margin = new System.Windows.Forms.Padding(2);
            this.dataGridViewLogsAvailable.Name = "dataGridViewLogsAvailable";
            this.dataGridViewLogsAvailable.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle
                .None;
            this.dataGridViewLogsAvailable.RowHeadersVisible = false;
            this.dataGridViewLogsAvailable.RowTemplate.Height = 24;
            this.dataGridViewLogsAvailable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLogsAvailable.Size = new System.Drawing.Size(648, 178);
            this.dataGridViewLogsAvailable.TabIndex = 82;
            // 
            // dataloggerDeviceBindingSource
            // 
            this.dataloggerDeviceBindingSource.DataSource = typeof(DeviceLogSummary);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Identity";
            this.dataGridViewTextBoxColumn1.HeaderText = "Identity";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            this.dataGridViewTextBoxColumn1.Width = 66;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "RecordCount";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "Entries";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "FinishDate";
            this.dataGridViewTextBoxColumn3.HeaderText = "Last Date";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "RecordsAcquired";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn4.HeaderText = "Acquired";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // eventsStoredDataGridViewTextBoxColumn
            // 
            this.eventsStoredDataGridViewTextBoxColumn.Name = "eventsStoredDataGridViewTextBoxColumn";
            // 
            // systemLabel
            // 
            this.systemLabel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top
                                                                               | System.Windows.Forms.AnchorStyles
                                                                                   .Left)
                                                                              | System.Windows.Forms.AnchorStyles
                                                                                  .Right)));
            this.systemLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.systemLabel.Location = new System.Drawing.Point(4, 88);
            this.systemLabel.Name = "systemLabel";
            this.systemLabel.Size = new System.Drawing.Size(645, 23);
            this.systemLabel.TabIndex = 83;
            this.systemLabel.Text = "label1";
            // 
            // dataGridViewProgressBarColumn1
            // 
            this.dataGridViewProgressBarColumn1.AutoSizeMode =
                System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewProgressBarColumn1.DataPropertyName = "ProgressPercent";
            this.dataGridViewProgressBarColumn1.HeaderText = "Progress";
            this.dataGridViewProgressBarColumn1.Name = "dataGridViewProgressBarColumn1";
            this.dataGridViewProgressBarColumn1.ProgressBarColor = System.Drawing.Color.MediumSeaGreen;
            this.dataGridViewProgressBarColumn1.ReadOnly = true;
            this.dataGridViewProgressBarColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Selected
            // 
            this.Selected.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Selected.DataPropertyName = "Selected";
            this.Selected.HeaderText = "Selected";
            this.Selected.Name = "Selected";
            this.Selected.Width = 55;
            // 
            // LogName
            // 
            this.LogName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.LogName.DataPropertyName = "LogName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.LogName.DefaultCellStyle = dataGridViewCellStyle4;
            this.LogName.HeaderText = "Log";
            this.LogName.Name = "LogName";
            this.LogName.ReadOnly = true;
            this.LogName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.LogName.Width = 31;
            // 
            // Identity
            // 
            this.Identity.DataPropertyName = "Identity";
            this.Identity.HeaderText = "Identity";
            this.Identity.Name = "Identity";
            this.Identity.ReadOnly = true;
            this.Identity.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Identity.Visible = false;
            this.Identity.Width = 47;
            // 
            // RecordCount
            // 
            this.RecordCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RecordCount.DataPropertyName = "RecordCount";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RecordCount.DefaultCellStyle = dataGridViewCellStyle5;
            this.RecordCount.FillWeight = 120F;
            this.RecordCount.HeaderText = "Entries";
            this.RecordCount.MinimumWidth = 80;
            this.RecordCount.Name = "RecordCount";
            this.RecordCount.ReadOnly = true;
            this.RecordCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RecordCount.Width = 80;
            // 
            // StartDate
            // 
            this.StartDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StartDate.DataPropertyName = "StartDate";
            dataGridViewCellStyle6.Format = "dd/MM/yyyy HH:mm:ss";
            dataGridViewCellStyle6.NullValue = null;
            this.StartDate.DefaultCellStyle = dataGridViewCellStyle6;
            this.StartDate.FillWeight = 40F;
            this.StartDate.HeaderText = "First Date";
            this.StartDate.MinimumWidth = 110;
            this.StartDate.Name = "StartDate";
            this.StartDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.StartDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StartDate.ToolTipText = "Click a cell to modify date range to include in acquisition";
            // 
            // FinishDate
            // 
            this.FinishDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.FinishDate.DataPropertyName = "FinishDate";
            dataGridViewCellStyle7.Format = "dd/MM/yyyy HH:mm:ss";
            dataGridViewCellStyle7.NullValue = null;
            this.FinishDate.DefaultCellStyle = dataGridViewCellStyle7;
            this.FinishDate.FillWeight = 40F;
            this.FinishDate.HeaderText = "Last Date";
            this.FinishDate.MinimumWidth = 110;
            this.FinishDate.Name = "FinishDate";
            this.FinishDate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FinishDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FinishDate.ToolTipText = "Click a cell to modify date range to include in acquisition";
            // 
            // TotalRequired
            // 
            this.TotalRequired.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.TotalRequired.DataPropertyName = "TotalRequired";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TotalRequired.DefaultCellStyle = dataGridViewCellStyle8;
            this.TotalRequired.FillWeight = 120F;
            this.TotalRequired.HeaderText = "Total Required";
            this.TotalRequired.MinimumWidth = 80;
            this.TotalRequired.Name = "TotalRequired";
            this.TotalRequired.ReadOnly = true;
            this.TotalRequired.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TotalRequired.ToolTipText = "Double-click cell to toggle between minimal and maximal acquisition.";
            this.TotalRequired.Width = 83;
            // 
            // RecordsAcquired
            // 
            this.RecordsAcquired.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RecordsAcquired.DataPropertyName = "RecordsAcquired";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RecordsAcquired.DefaultCellStyle = dataGridViewCellStyle9;
            this.RecordsAcquired.FillWeight = 120F;
            this.RecordsAcquired.HeaderText = "Acquired";
            this.RecordsAcquired.MinimumWidth = 80;
            this.RecordsAcquired.Name = "RecordsAcquired";
            this.RecordsAcquired.ReadOnly = true;
            this.RecordsAcquired.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RecordsAcquired.Width = 80;
            // 
            // ProgressPercent
            // 
            this.ProgressPercent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ProgressPercent.DataPropertyName = "ProgressPercent";
            this.ProgressPercent.FillWeight = 150F;
            this.ProgressPercent.HeaderText = "Progress";
            this.ProgressPercent.Name = "ProgressPercent";
            this.ProgressPercent.ProgressBarColor = System.Drawing.Color.MediumSeaGreen;
            this.ProgressPercent.ReadOnly = true;
            this.ProgressPercent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // WizardK70Gather
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.systemLabel);
            this.Controls.Add(this.dataGridViewLogsAvailable);
            this.Name = "WizardK70Gather";
            this.Size = new System.Drawing.Size(652, 312);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.OnSetActive);
            this.WizardNext +=
                new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.OnWizardNext);
            this.WizardBack +=
                new System.EventHandler<Selronex.Toolkit.Wizard.Ui.WizardPageEventArgs>(this.OnWizardBack);
            this.WizardCancelled +=
                new System.ComponentModel.CancelEventHandler(this.OnWizardCancelled);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.dataGridViewLogsAvailable, 0);
            this.Controls.SetChildIndex(this.systemLabel, 0);
            ((System.ComponentModel.ISupportInitialize) (this.dataGridViewLogsAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.dataloggerDeviceBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
