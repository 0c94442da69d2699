/*
 * Shows live values of the selected device on six gauges, next to counters, control information
 * and a serial number viewer. A selection change from the device selector is applied once the
 * window handle exists. It stops the old poll lists, clears the gauges and builds new parameter
 * references and poll lists for the chosen core and device. Replies arrive through the core's
 * GotParameter event and are matched to a gauge by parameter id less the device's offset. They are
 * then written to that gauge on the UI thread. When disposed, the panel unsubscribes from the
 * selector and from every core it subscribed to.
 */
namespace Selronex.Toolkit.Addins.OverView
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Addins.SerialNumberViewer;
    using CustomControls;
    using Plf.CommsCore;
    using Plf.DeviceIdentifier;
    using Toolkit.Logging;
    using UnitManager;

    /// <summary>
    /// The Overview Panel.
    /// </summary>
    public class OverViewPanel : UserControl
    {
        /// <summary>
        /// Index of the reply field whose value drives a gauge; a reply with no fields is dropped
        /// before this is used.
        /// </summary>
        private const int FirstIndex = 0;

        /// <summary>
        /// Counter parameter ids 20 and 21 follow directly after the extra parameter ids 17 to 19,
        /// so no id is shared between the two groups.
        /// </summary>
        private const int FirstCounterParameter = 20;

        /// <summary>
        /// Mapped to gauge4 in the constructor, the right-hand gauge of the lower grid row.
        /// </summary>
        private const int SecondCounterParameter = 21;

        private const int FirstStatusBit = 0;

        private const int SecondStatusBit = 1;

        /// <summary>
        /// The status bit values run 0 to 3, but ThirdStatusBit (2) is declared after
        /// FourthStatusBit (3).
        /// </summary>
        private const int FourthStatusBit = 3;

        private const int ThirdStatusBit = 2;

        /// <summary>
        /// Parameters 17 and 18 go to the extra poll list and to gauge5 and gauge6 in the strip
        /// below the main grid.
        /// </summary>
        private const int FirstExtraParameter = 17;

        private const int SecondExtraParameter = 18;

        /// <summary>
        /// Gauge columns and rows only take 0 or 1, which gives a grid of two columns.
        /// </summary>
        private const int FirstGaugeColumn = 0;

        private const int SecondGaugeColumn = 1;

        private const int SecondGaugeRow = 1;

        /// <summary>
        /// The extra strip has one row, so both of its gauges are placed in this row.
        /// </summary>
        private const int FirstGaugeRow = 0;

        /// <summary>
        /// Rate parameters 10 and 11 fill the upper grid row, gauge1 on the left and gauge2 on the
        /// right.
        /// </summary>
        private const int FirstRateParameter = 10;

        private const int SecondRateParameter = 11;

        /// <summary>
        /// The command values are bytes, so any new one must fit in 0 to 255.
        /// </summary>
        private const byte FirstCommandByte = 13;

        private const byte SecondCommandByte = 14;

        /// <summary>
        /// Ids in these three lists carry no device offset; OnGotParameter removes the offset from
        /// a reply before looking up its gauge.
        /// </summary>
        private readonly IList<int> gaugeParameters;

        private readonly IList<int> counterParameters;

        /// <summary>
        /// Whether an id is in this list decides which of the two poll lists it joins.
        /// </summary>
        private readonly IList<int> extraParameters;

        /// <summary>
        /// Declared as a sequence rather than a list, so it offers no count or indexer.
        /// </summary>
        private readonly IEnumerable<int> allParameters;

        private readonly List<MeasurementSet> measurementSets;

        /// <summary>
        /// True from the end of a selection that has a device until StopPolling; it stays false
        /// while no device is selected.
        /// </summary>
        private bool isPolling;

        /// <summary>
        /// The parameter display mappings.
        /// </summary>
        private readonly Dictionary<int, Gauge> parameterDisplayMappings;

        /// <summary>
        /// The list of controls to display.
        /// </summary>
        private List<Gauge> checkGauges;

        /// <summary>
        /// Rebuilt for each selected device, with one reference per id in allParameters.
        /// </summary>
        private ParameterReferences parameterReferences;

        /// <summary>
        /// Polls the rate and counter ids; null until a device is selected and again after
        /// StopPolling.
        /// </summary>
        private PollList pollList;

        /// <summary>
        /// Polls only the extra ids; it is created and disposed together with pollList.
        /// </summary>
        private PollList extraPollList;

        /// <summary>
        /// Together with commsCore, this is the current selection, which OnSelectionChanged
        /// compares against to skip a repeated selection.
        /// </summary>
        private Device device;

        /// <summary>
        /// A hash set holds each comms core at most once, so the same core cannot be recorded
        /// twice.
        /// </summary>
        private HashSet<AbstractCommsCore> subscribedCommsCores;

        /// <summary>
        /// Only GotParameter events raised by this core reach the gauges.
        /// </summary>
        private AbstractCommsCore commsCore;

        private readonly IDeviceSelector deviceSelector;

        private readonly IUnitConverter unitConverter;

        private readonly ICommsCores commsCores;

        private readonly ILoggingService loggingService;

        /// <summary>
        /// The third extra parameter (19) is declared apart from the first two (17 and 18) but
        /// continues their sequence.
        /// </summary>
        private const int ThirdExtraParameter = 19;

        private IContainer components;

        private Panel mainPanel;

        private BindingSource bindingSource1;

        private BindingSource bindingSource2;

        private Viewer serialNumberViewer;

        private Counters counters;

        private SplitContainer splitContainer;

        private Panel headerPanel;

        private Label titleLabel;

        private ExtraControlInformation extraControlInformation;

        private TableLayoutPanel gaugeTableLayoutPanel;

        private TableLayoutPanel extraTableLayoutPanel;

        private Gauge gauge1;

        private Gauge gauge2;

        private Gauge gauge3;

        private Gauge gauge4;

        private Gauge gauge5;

        private Gauge gauge6;

        /// <summary>
        /// Initializes a new instance of the <see cref="OverViewPanel"/> class: gauges of the selected
        /// pump's rates, counters and extra parameters, its counters, control information and the serial
        /// numbers of all devices.
        /// </summary>
        /// <param name="deviceSelector">The device selector.</param>
        /// <param name="commsCores">The comms cores.</param>
        /// <param name="loggingService">The logging service.</param>
        public OverViewPanel(IDeviceSelector deviceSelector, ICommsCores commsCores, ILoggingService loggingService)
        {
            this.deviceSelector = deviceSelector;
            this.commsCores = commsCores;
            this.loggingService = loggingService;
            this.gaugeParameters = new List<int> { FirstRateParameter, SecondRateParameter };
            this.counterParameters = new List<int> { FirstCounterParameter, SecondCounterParameter };
            this.extraParameters = new List<int> { FirstExtraParameter, SecondExtraParameter };
            // Concat is deferred, so each enumeration reads the three lists as they are at that
            // moment.
            this.allParameters = this.gaugeParameters.Concat(this.counterParameters).Concat(this.extraParameters);
            this.measurementSets = new List<MeasurementSet>();
            this.subscribedCommsCores = new HashSet<AbstractCommsCore>();
            // Must run before the mapping below, which stores the gauge instances created here.
            this.InitializeComponent();
            this.parameterDisplayMappings = new Dictionary<int, Gauge>
            {
                { FirstRateParameter, this.gauge1 },
                { SecondRateParameter, this.gauge2 },
                { FirstCounterParameter, this.gauge3 },
                { SecondCounterParameter, this.gauge4 },
                { FirstExtraParameter, this.gauge5 },
                { SecondExtraParameter, this.gauge6 },
            };
            this.checkGauges = this.parameterDisplayMappings.Values.ToList();
            this.Text = Selronex_Toolkit_Addins_OverView.OverViewTitle;
            // Until the handle exists the handler returns at once, and OnHandleCreated then
            // applies the current selection.
            this.deviceSelector.SelectionChanged += this.OnSelectionChanged;
        }

        /// <summary>
        /// Gets the gauge of each parameter (without the device's offset).
        /// </summary>
        internal IDictionary<int, Gauge> Gauges => this.parameterDisplayMappings;

        /// <summary>
        /// Selection changes raised before the handle existed were dropped, so the current
        /// selection is applied here.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.OnSelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Polls the parameters of the selected device.
        /// </summary>
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // BeginInvoke needs a window handle, so events before handle creation or after
            // disposal are ignored.
            if (!this.IsHandleCreated || this.IsDisposed)
            {
                return;
            }

            // Events from another thread are queued again on the UI thread with the same
            // arguments.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((Action)(() => this.OnSelectionChanged(sender, e)));
                return;
            }

            AbstractCommsCore core = this.deviceSelector.SelectedCore;
            // A device without a core counts as no selection.
            Device selected = core == null ? null : this.deviceSelector.SelectedDevice;
            // When neither core nor device changed, polling is not restarted for the same target.
            if (selected == this.device && core == this.commsCore)
            {
                return;
            }

            // The old poll lists are stopped before the fields change, and every gauge is zeroed
            // so no value of the previous device remains.
            this.StopPolling();
            this.commsCore = core;
            this.device = selected;
            this.titleLabel.Text = selected == null ? this.Text : this.Text + ": " + selected.Name;
            foreach (Gauge gauge in this.checkGauges)
            {
                gauge.Value = 0;
            }

            // With no device the panel stays cleared and nothing is polled.
            if (selected == null)
            {
                return;
            }

            // HashSet.Add returns false for a core already recorded, so each core is subscribed
            // once however often it is reselected; subscriptions last until Dispose.
            if (this.subscribedCommsCores.Add(core))
            {
                core.GotParameter += this.OnGotParameter;
            }

            this.parameterReferences = new ParameterReferences();
            this.pollList = new PollList();
            this.extraPollList = new PollList();
            // Every id gets a reference; the extra ids 17 and 18 go to extraPollList and the other
            // four go to pollList.
            foreach (int parameter in this.allParameters)
            {
                var reference = new ParameterReference(core, selected, parameter);
                this.parameterReferences.Add(reference);
                (this.extraParameters.Contains(parameter) ? this.extraPollList : this.pollList).Add(reference);
            }

            this.isPolling = true;
            // With the current lists the logged count is 6.
            this.loggingService.DebugFormatted("OverView polls {0} parameters of {1}", this.parameterReferences.Count, selected.Name);
        }

        /// <summary>
        /// Runs on the thread that raised the event; only the gauge update is marshalled to the UI
        /// thread.
        /// </summary>
        private void OnGotParameter(object sender, GotParameterEventArgs e)
        {
            // Read once, so the checks and the offset below use the same device even if the
            // selection changes meanwhile.
            Device current = this.device;
            // Ignores replies from another core, replies after deselection, replies with no fields
            // and replies while the control has no handle.
            if (sender != this.commsCore || current == null || e.Message.Fields.Count == 0 || this.IsDisposed || !this.IsHandleCreated)
            {
                return;
            }

            Gauge gauge;
            // For example, with a device offset of 100 a reply id of 110 maps to 10 and so to
            // gauge1; ids missing from the mapping are dropped.
            if (!this.parameterDisplayMappings.TryGetValue(e.Message.ParameterIdWithOffset - current.ParameterOffset, out gauge))
            {
                return;
            }

            var field = e.Message.Fields[FirstIndex];
            double value = Convert.ToDouble((object)field.Value);

            // The dial spans the display range of the device description, where it gives one.
            var detail = Plf.MessageParser.Descriptions.Find(current.Generation)?.ParameterDetails?[e.Message.ParameterIdNoOffset];
            this.BeginInvoke((Action)(() =>
            {
                // The gauge keeps its range when the description gives none, or gives an empty or
                // inverted one such as DMin 0 and DMax 0.
                if (detail != null && detail.DMax > detail.DMin)
                {
                    gauge.Minimum = detail.DMin;
                    gauge.Maximum = detail.DMax;
                }

                gauge.Text = field.Name;
                gauge.Units = field.Units;
                gauge.Value = value;
            }));
        }

        /// <summary>
        /// Also runs before any selection, when both lists are still null; the references are left
        /// in place until the next selection replaces them.
        /// </summary>
        private void StopPolling()
        {
            this.isPolling = false;
            this.pollList?.Dispose();
            this.extraPollList?.Dispose();
            this.pollList = null;
            this.extraPollList = null;
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribes before stopping polling, so no further selection or parameter
                // events reach the panel.
                this.deviceSelector.SelectionChanged -= this.OnSelectionChanged;
                foreach (AbstractCommsCore core in this.subscribedCommsCores)
                {
                    core.GotParameter -= this.OnGotParameter;
                }

                this.StopPolling();
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a header on top; in the left split panel a 2 by 2 grid for gauges 1
        /// to 4 above a 160-pixel strip for gauges 5 and 6; in the right panel the counters fill
        /// what the control information (right) and the serial number viewer (bottom) leave. Docked
        /// controls are laid out from the last added, so the strip, the viewer, the information
        /// panel and the header are placed before the controls that fill the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.headerPanel = new Panel();
            this.titleLabel = new Label();
            this.mainPanel = new Panel();
            this.splitContainer = new SplitContainer();
            this.gaugeTableLayoutPanel = new TableLayoutPanel();
            this.extraTableLayoutPanel = new TableLayoutPanel();
            this.bindingSource1 = new BindingSource(this.components);
            this.bindingSource2 = new BindingSource(this.components);
            this.gauge1 = new Gauge();
            this.gauge2 = new Gauge();
            this.gauge3 = new Gauge();
            this.gauge4 = new Gauge();
            this.gauge5 = new Gauge();
            this.gauge6 = new Gauge();
            this.counters = new Counters(this.deviceSelector, this.loggingService);
            this.extraControlInformation = new ExtraControlInformation();
            this.serialNumberViewer = new Viewer(this.deviceSelector, this.commsCores);
            ((ISupportInitialize)this.splitContainer).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();

            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Height = 28;
            this.headerPanel.Name = "headerPanel";
            this.titleLabel.Dock = DockStyle.Fill;
            this.titleLabel.Font = new Font(this.Font.FontFamily, 11F, FontStyle.Bold);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.TextAlign = ContentAlignment.MiddleLeft;

            this.gaugeTableLayoutPanel.ColumnCount = 2;
            this.gaugeTableLayoutPanel.RowCount = 2;
            this.gaugeTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.gaugeTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.gaugeTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.gaugeTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.gaugeTableLayoutPanel.Controls.Add(this.gauge1, FirstGaugeColumn, FirstGaugeRow);
            this.gaugeTableLayoutPanel.Controls.Add(this.gauge2, SecondGaugeColumn, FirstGaugeRow);
            this.gaugeTableLayoutPanel.Controls.Add(this.gauge3, FirstGaugeColumn, SecondGaugeRow);
            this.gaugeTableLayoutPanel.Controls.Add(this.gauge4, SecondGaugeColumn, SecondGaugeRow);
            this.gaugeTableLayoutPanel.Dock = DockStyle.Fill;
            this.gaugeTableLayoutPanel.Name = "gaugeTableLayoutPanel";
            this.extraTableLayoutPanel.ColumnCount = 2;
            this.extraTableLayoutPanel.RowCount = 1;
            this.extraTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.extraTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.extraTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.extraTableLayoutPanel.Controls.Add(this.gauge5, FirstGaugeColumn, FirstGaugeRow);
            this.extraTableLayoutPanel.Controls.Add(this.gauge6, SecondGaugeColumn, FirstGaugeRow);
            this.extraTableLayoutPanel.Dock = DockStyle.Bottom;
            this.extraTableLayoutPanel.Height = 160;
            this.extraTableLayoutPanel.Name = "extraTableLayoutPanel";
            Gauge[] gauges = { this.gauge1, this.gauge2, this.gauge3, this.gauge4, this.gauge5, this.gauge6 };
            for (int i = 0; i < gauges.Length; i++)
            {
                gauges[i].Dock = DockStyle.Fill;
                gauges[i].Name = "gauge" + (i + 1);
            }

            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.gaugeTableLayoutPanel);
            this.splitContainer.Panel1.Controls.Add(this.extraTableLayoutPanel);
            this.splitContainer.Panel2.Controls.Add(this.counters);
            this.splitContainer.Panel2.Controls.Add(this.extraControlInformation);
            this.splitContainer.Panel2.Controls.Add(this.serialNumberViewer);
            this.counters.Dock = DockStyle.Fill;
            this.counters.Name = "counters";
            this.extraControlInformation.Dock = DockStyle.Right;
            this.extraControlInformation.Name = "extraControlInformation";
            this.serialNumberViewer.Dock = DockStyle.Bottom;
            this.serialNumberViewer.Height = 150;
            this.serialNumberViewer.Name = "serialNumberViewer";

            this.mainPanel.Controls.Add(this.splitContainer);
            this.mainPanel.Dock = DockStyle.Fill;
            this.mainPanel.Name = "mainPanel";
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.headerPanel);
            this.Name = "OverViewPanel";
            this.Size = new Size(1000, 640);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
