/*
 * Shows the logged data sets in a read-only grid and writes the selected one to a file. LoadSets
 * fills the grid from the parameter data service, both at start-up and on Refresh, and Sets and
 * SelectedSet read back the bound array and the current row. Clicking Export opens a save dialog
 * whose filter list comes from the writer factory, so the chosen filter index picks the writer.
 * Load and export failures are logged with a prompt to the user, while an empty selection only
 * shows a message.
 */
namespace Selronex.Toolkit.Addins.DataLogger.Export
{
    using System;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using ICSharpCode.Core;
    using Selronex.Toolkit.Data.Services;
    using Selronex.Toolkit.DataLogger.DataObjects;
    using Selronex.Toolkit.Interfaces.Services;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Modules.Core;

    /// <summary>
    /// Lists the logged data sets and exports the chosen one to a file in one of the formats the
    /// export writers offer.
    /// </summary>
    public class DataLoggerExportPad : UserControl, IPad
    {
        private readonly IParameterDataService parameterDataService;
        private readonly IFormattedDataLogWriterFactory writerFactory;
        private readonly IMessageService messageService;
        private readonly ILoggingService loggingService;
        private readonly DataGridView gridSets = new DataGridView();
        private readonly Button buttonRefresh = new Button();
        private readonly Button buttonExport = new Button();

        public DataLoggerExportPad(IParameterDataService parameterDataService, IFormattedDataLogWriterFactory writerFactory, IMessageService messageService, ILoggingService loggingService)
        {
            // Every service is required, so a null one fails construction at once rather than at
            // the first load or export.
            this.parameterDataService = parameterDataService ?? throw new ArgumentNullException(nameof(parameterDataService));
            this.writerFactory = writerFactory ?? throw new ArgumentNullException(nameof(writerFactory));
            this.messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            this.loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));

            this.gridSets.Dock = DockStyle.Fill;
            this.gridSets.ReadOnly = true;
            this.gridSets.AllowUserToAddRows = false;
            this.gridSets.RowHeadersVisible = false;
            this.gridSets.MultiSelect = false;
            this.gridSets.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Columns are not generated, so only the seven below appear, each bound by
            // DataPropertyName to the property of the same name on the listed items.
            this.gridSets.AutoGenerateColumns = false;
            this.gridSets.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (var column in new[]
            {
                Tuple.Create("SystemSerialNumber", "Serial Number"),
                Tuple.Create("Name", "Name"),
                Tuple.Create("Description", "Description"),
                Tuple.Create("Generation", "Generation"),
                Tuple.Create("TotalLogCount", "Values"),
                Tuple.Create("FirstLogTime", "First Log Time"),
                Tuple.Create("LastLogTime", "Last Log Time"),
            })
            {
                this.gridSets.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = column.Item1, HeaderText = column.Item2, Name = column.Item1 });
            }

            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.Click += (s, e) => this.LoadSets();
            this.buttonExport.Text = "Export...";
            this.buttonExport.Click += this.ButtonExportClick;
            // Right-to-left flow puts the first added button, Export, at the right edge and
            // Refresh to its left.
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(this.buttonExport);
            buttons.Controls.Add(this.buttonRefresh);
            // The bottom panel is added after the filling grid, so it is docked first and the grid
            // takes only the space left above it.
            this.Controls.Add(this.gridSets);
            this.Controls.Add(buttons);
        }

        public PadPosition DefaultPadPosition => PadPosition.Document;

        public string PadTitle => "Data Logger Export";

        public bool ShowSizeButton => false;

        public bool ShowCloseButton => true;

        public bool SafeToClose => true;

        public int MinimisedHeight => 10;

        public int MinimisedWidth => 200;

        /// <summary>Gets the data sets listed.</summary>
        public LoggerDeviceData[] Sets => (this.gridSets.DataSource as LoggerDeviceData[]) ?? new LoggerDeviceData[0];

        /// <summary>Gets or sets the data set chosen for export.</summary>
        public LoggerDeviceData SelectedSet
        {
            // This is null when no row is current, and Export turns that into a message.
            get => this.gridSets.CurrentRow?.DataBoundItem as LoggerDeviceData;
            set
            {
                // The item is looked up in the bound array, relying on grid rows being in the same
                // order; an item that is not listed leaves the current row unchanged.
                int index = Array.IndexOf(this.Sets, value);
                if (index >= 0)
                {
                    this.gridSets.CurrentCell = this.gridSets.Rows[index].Cells[0];
                }
            }
        }

        public void StartUp()
        {
            this.LoadSets();
        }

        /// <summary>Lists the logged data sets from the store.</summary>
        public void LoadSets()
        {
            try
            {
                // The result is copied to an array, which is what Sets expects; until a load
                // succeeds Sets stays empty, and a failed load keeps the previous rows.
                this.gridSets.DataSource = this.parameterDataService.GetLoggerDataBySerialNumbers().ToArray();
            }
            catch (Exception exception)
            {
                this.loggingService.LogError(exception, DisplayOption.PromptUser);
            }
        }

        /// <summary>
        /// Writes the chosen data set to a file through the writer of the save dialog's filter
        /// (one-based) index.
        /// </summary>
        public void Export(string fileName, int filterIndex)
        {
            LoggerDeviceData set = this.SelectedSet;
            if (set == null)
            {
                this.messageService.ShowMessage("Please select a data set to export.", this.PadTitle);
                return;
            }

            // The filter index is one-based as the save dialog gives it, so choosing the second
            // filter passes 2; writer errors are not caught here and reach the caller.
            this.writerFactory.GetDataLogWriter(filterIndex).Export(fileName, set, CancellationToken.None);
        }

        private void ButtonExportClick(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = this.writerFactory.GetFileDialogFilters(), Title = this.PadTitle })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    // The wait cursor covers the synchronous export and is reset in finally
                    // whether the export succeeds or throws.
                    this.Cursor = Cursors.WaitCursor;
                    this.Export(dialog.FileName, dialog.FilterIndex);
                }
                catch (Exception exception)
                {
                    this.loggingService.LogError(exception, DisplayOption.PromptUser);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }
    }
}
