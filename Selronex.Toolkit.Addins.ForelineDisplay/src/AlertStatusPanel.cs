using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Addins.ForelineDisplay;

internal sealed class AlertStatusPanel : UserControl {
	private const byte cIfoIdleTime = 13;
	private bool _advanced;

	private AbstractCommsCore _commsCore;
	private IAlertCounter _iAlertCounter;
	private int _iIdleCount;
	private byte _iState;
	private int _iWarnValue;

	private readonly ILoggingService _logService;

	private IContainer components;
	private Label label1;
	private Label label2;
	private Label label3;
	private TableLayoutPanel tableLayoutPanel1;

	public AlertStatusPanel() {
		_logService = LoggingService.Instance;
		InitializeComponent();
	}

	/// <summary>The picture of the cell: a dry pump, a proximity booster or an Equasys chamber pump.</summary>
	public VacImageType VacPumpType {
		get => _vacPumpType;
		set {
			_vacPumpType = value;
			label1.Text = value.ToString();
		}
	}

	/// <summary>Whether the cell pulses while its pump is idle.</summary>
	public bool BreathAnimation { get; set; }

	/// <summary>Whether the pump is of the second type (a pump after the first when the start order is 1).</summary>
	public bool IsType2 { get; set; }

	/// <summary>The alert state: 0 none, 1 warning, 2 alarm.</summary>
	public byte State => _iState;

	/// <summary>Links the cell to a comms core and the counter of its alerts, and shows their state.</summary>
	public void LinkCore(AbstractCommsCore core, IAlertCounter alertCounter) {
		if (_iAlertCounter != null)
			_iAlertCounter.CountsChanged -= OnCountsChanged;
		_commsCore = core;
		_iAlertCounter = alertCounter;
		if (_iAlertCounter != null)
			_iAlertCounter.CountsChanged += OnCountsChanged;
		UpdateState();
	}

	/// <summary>Counts one tick of the idle timer; a cell with no alerts for cIfoIdleTime ticks shows idle.</summary>
	public void IdleTick() {
		if (_iState == 0 && _iIdleCount < cIfoIdleTime)
			_iIdleCount++;
		if (BreathAnimation && _iIdleCount >= cIfoIdleTime)
			label3.Visible = !label3.Visible;
	}

	private void OnCountsChanged(object sender, EventArgs e) {
		if (InvokeRequired)
			BeginInvoke((Action)UpdateState);
		else
			UpdateState();
	}

	private void UpdateState() {
		if (_iAlertCounter == null) {
			_iState = 0;
			_iWarnValue = 0;
		} else {
			// Priorities: Extreme = 1 gives an alarm, Major = 2 and Minor = 3 a warning.
			_iWarnValue = _iAlertCounter.CountLiveAtPriority(2) + _iAlertCounter.CountLiveAtPriority(3);
			_iState = _iAlertCounter.CountLiveAtPriority(1) > 0 ? (byte) 2 : _iWarnValue > 0 ? (byte) 1 : (byte) 0;
		}

		if (_iState != 0)
			_iIdleCount = 0;
		_logService?.DebugFormatted("{0} cell on {1}: alert state {2}", _vacPumpType, _commsCore?.Name, _iState);
		label2.Text = _commsCore?.Name ?? string.Empty;
		label3.Text = _iState == 2 ? "Alarm" : _iState == 1 ? "Warning (" + _iWarnValue + ")" : "OK";
		BackColor = _iState == 2 ? Color.Red : _iState == 1 ? Color.Orange : Color.LightGreen;
	}

	protected override void Dispose(bool disposing) {
		if (disposing) {
			if (_iAlertCounter != null)
				_iAlertCounter.CountsChanged -= OnCountsChanged;
			components?.Dispose();
		}

		base.Dispose(disposing);
	}

	private void InitializeComponent() {
		components = new Container();
		tableLayoutPanel1 = new TableLayoutPanel();
		label1 = new Label();
		label2 = new Label();
		label3 = new Label();
		tableLayoutPanel1.SuspendLayout();
		SuspendLayout();
		tableLayoutPanel1.ColumnCount = 1;
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		tableLayoutPanel1.RowCount = 3;
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
		tableLayoutPanel1.Controls.Add(label1, 0, 0);
		tableLayoutPanel1.Controls.Add(label2, 0, 1);
		tableLayoutPanel1.Controls.Add(label3, 0, 2);
		tableLayoutPanel1.Dock = DockStyle.Fill;
		tableLayoutPanel1.Name = "tableLayoutPanel1";
		label1.Dock = DockStyle.Fill;
		label1.Name = "label1";
		label1.TextAlign = ContentAlignment.MiddleCenter;
		label2.Dock = DockStyle.Fill;
		label2.Name = "label2";
		label2.TextAlign = ContentAlignment.MiddleCenter;
		label3.Dock = DockStyle.Fill;
		label3.Name = "label3";
		label3.TextAlign = ContentAlignment.MiddleCenter;
		BorderStyle = BorderStyle.FixedSingle;
		Controls.Add(tableLayoutPanel1);
		Name = "AlertStatusPanel";
		Size = new Size((int) (141 * CellWidth), (int) (141 * CellHeight));
		tableLayoutPanel1.ResumeLayout(false);
		ResumeLayout(false);
	}

	private VacImageType _vacPumpType;

	#region Properties

	public static float CellHeight { get; } = (float) 141 / 141;

	public static float CellWidth { get; } = (float) 141 / 188;

	#endregion
}
