/*
 * Forms one row for a device. The row shows the device name, four buttons and a label for the last
 * command sent. The identify, start, stop and reset-alarms buttons each call Send. Send adds the
 * device's ParameterOffset to a parameter id and passes the command to the comms core given at
 * construction.
 */
using System;
using System.Windows.Forms;
using Selronex.Toolkit.Modules.Core;
using System.Collections.Generic;
using Selronex.Toolkit.Common;

using ICSharpCode.Core;


using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.MessageParser;

using Selronex.Toolkit.Enumerations;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Addins.PumpControl;

internal sealed class PumpConnectionPanel : UserControl
{
	private const int SIGMA_BALANCE = 60675;
	private const int COMMAND_DELAY_SECOND = 22;
	private const int IDENTIFY_FLASH_COMMAND_DELAY_SECOND = 11;
	private const int IDENTIFY_FLASH_COMMAND = 812;
	private const int IDENTIFY_FLASH_TIME = 0x01;

	#region Numeric updown delay request functions
	private readonly List<int> delayResponse = new List<int>();
	private const int SIGMA_DoubleActingNumericBox = 801;

	#endregion
	private const int SigmaSinglePhaseDrySelronexDevice = 0;
	private const int SigmaSinglePhaseDrystarDevice = 91;

	private readonly TimeSpan commandDelaySpan = new TimeSpan(0, 0, COMMAND_DELAY_SECOND);
	private readonly TimeSpan flashCommandDelaySpan = new TimeSpan(0, 0, IDENTIFY_FLASH_COMMAND_DELAY_SECOND);

	// Command Sending...
	private bool schedRequest;
	private int barPos;
	private int balPos;
	private int portPos;
	private DateTime elapsedTimeCommTimer;
	private DateTime elapsedTimeRetryTimer;
	int retryCounter;
	Selronex.Toolkit.Plf.CommsCore.AbstractCommsCore theComms;
	Selronex.Toolkit.Plf.DeviceIdentifier.Device theDevice;

	private readonly Selronex.Toolkit.Logging.ILoggingService logger;
	private readonly ICSharpCode.Core.IResourceService resourceService;
	private readonly ICSharpCode.Core.IMessageService messageService;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Label labelSerial;
	private System.Windows.Forms.Label labelSerialSerial;


	private System.Windows.Forms.Button buttonIdentify;
	private System.Windows.Forms.Button button2;
	private System.Windows.Forms.Button button3;
	private System.Windows.Forms.Button button4;
	private System.Windows.Forms.Label label3;

	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

	/// <summary>
	/// Exposes the comms core that this row sends through, as passed to the constructor.
	/// </summary>
	public AbstractCommsCore CommsCore => theComms;

	public PumpConnectionPanel(AbstractCommsCore core, Device device, Selronex.Toolkit.Logging.ILoggingService logger, IResourceService resourceService, IMessageService messageService)
	{
		theComms = core;
		theDevice = device;
		this.logger = logger;
		this.resourceService = resourceService;
		this.messageService = messageService;
		InitializeComponent();
		// This is set after InitializeComponent because the label is created there.
		labelSerialSerial.Text = device.Name;
	}

	/// <summary>Makes the pump flash its lights, so that it can be found.</summary>
	private void OnIdentifyClick(object sender, EventArgs e)
	{
		// Writes IDENTIFY_FLASH_TIME (1) with RQ_SET_VALUE to parameter IDENTIFY_FLASH_COMMAND
		// (812), relative to the device offset.
		Send(IDENTIFY_FLASH_COMMAND, PLFCommand.RQ_SET_VALUE, IDENTIFY_FLASH_TIME);
	}

	private void OnStartClick(object sender, EventArgs e)
	{
		// Start, stop and reset use parameter 0, so they address the device's ParameterOffset
		// itself.
		Send(0, PLFCommand.DEVICE_ON, 0);
	}

	private void OnStopClick(object sender, EventArgs e)
	{
		Send(0, PLFCommand.DEVICE_OFF, 0);
	}

	private void OnResetAlarmsClick(object sender, EventArgs e)
	{
		Send(0, PLFCommand.RQ_RESET_ALARMS, 0);
	}

	/// <summary>Sends a command to a parameter of the pump (its id without the device's offset).</summary>
	private void Send(int parameterId, PLFCommand command, int data)
	{
		// Stamps the time of this send before the command goes out.
		elapsedTimeCommTimer = DateTime.Now;
		logger.InfoFormatted("Pump control: {0} ({1}) to parameter {2} of {3}", command, data, parameterId, theDevice.Name);
		// The target id is offset plus parameterId, cast to ushort. For example, offset 1000 with
		// 812 gives 1812. In an unchecked context, a sum above 65535 wraps around.
		theComms.SendCommand((ushort)(theDevice.ParameterOffset + parameterId), command, data);
		// The label changes only after SendCommand returns, so it stays as it was if that call
		// throws.
		label3.Text = EmbeddedStrings.LocalizedText07 + " " + command;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
			components?.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out a single auto-sized row of seven columns: caption, device name, the four buttons
	/// and the status label.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		tableLayoutPanel1 = new TableLayoutPanel();
		labelSerial = new Label();
		labelSerialSerial = new Label();
		buttonIdentify = new Button();
		button2 = new Button();
		button3 = new Button();
		button4 = new Button();
		label3 = new Label();
		tableLayoutPanel1.SuspendLayout();
		SuspendLayout();
		tableLayoutPanel1.ColumnCount = 7;
		for (int i = 0; i < 7; i++)
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		tableLayoutPanel1.RowCount = 1;
		tableLayoutPanel1.Controls.Add(labelSerial, 0, 0);
		tableLayoutPanel1.Controls.Add(labelSerialSerial, 1, 0);
		tableLayoutPanel1.Controls.Add(buttonIdentify, 2, 0);
		tableLayoutPanel1.Controls.Add(button2, 3, 0);
		tableLayoutPanel1.Controls.Add(button3, 4, 0);
		tableLayoutPanel1.Controls.Add(button4, 5, 0);
		tableLayoutPanel1.Controls.Add(label3, 6, 0);
		tableLayoutPanel1.Dock = DockStyle.Fill;
		tableLayoutPanel1.Name = "tableLayoutPanel1";
		labelSerial.AutoSize = true;
		labelSerial.Anchor = AnchorStyles.Left;
		labelSerial.Name = "labelSerial";
		labelSerial.Text = EmbeddedStrings.LocalizedText01;
		labelSerialSerial.AutoSize = true;
		labelSerialSerial.Anchor = AnchorStyles.Left;
		labelSerialSerial.Name = "labelSerialSerial";
		buttonIdentify.AutoSize = true;
		buttonIdentify.Name = "buttonIdentify";
		buttonIdentify.Text = EmbeddedStrings.LocalizedText02;
		buttonIdentify.Click += OnIdentifyClick;
		button2.AutoSize = true;
		button2.Name = "button2";
		button2.Text = EmbeddedStrings.LocalizedText03;
		button2.Click += OnStartClick;
		button3.AutoSize = true;
		button3.Name = "button3";
		button3.Text = EmbeddedStrings.LocalizedText04;
		button3.Click += OnStopClick;
		button4.AutoSize = true;
		button4.Name = "button4";
		button4.Text = EmbeddedStrings.LocalizedText05;
		button4.Click += OnResetAlarmsClick;
		label3.AutoSize = true;
		label3.Anchor = AnchorStyles.Left;
		label3.Name = "label3";
		Controls.Add(tableLayoutPanel1);
		Name = "PumpConnectionPanel";
		Size = new System.Drawing.Size(600, 36);
		tableLayoutPanel1.ResumeLayout(false);
		tableLayoutPanel1.PerformLayout();
		ResumeLayout(false);
	}
}
