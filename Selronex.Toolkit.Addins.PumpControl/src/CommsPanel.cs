/*
 * Shows a scrolling one-column list with one PumpConnectionPanel for each identified device of
 * every comms core the device selector holds. The list is rebuilt whenever the selector reports a
 * device being added or removed. Events from other threads are passed to the UI thread with
 * BeginInvoke. Each rebuild disposes the old rows, logs the new count and then raises Refreshed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.PumpControl;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;

internal sealed class CommsPanel : UserControl
{
	private Selronex.Toolkit.Logging.ILoggingService logger;
	private ICSharpCode.Core.IResourceService resourceService;
	private Selronex.Toolkit.Plf.CommsCore.IDeviceSelector deviceSelector;
	private ICSharpCode.Core.IMessageService messageService;
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

	public event EventHandler<EventArgs> Refreshed;

	private delegate void RefreshCallback();

	public CommsPanel(Selronex.Toolkit.Logging.ILoggingService logger, ICSharpCode.Core.IResourceService resourceService, IDeviceSelector deviceSelector, ICSharpCode.Core.IMessageService messageService)
	{
		this.logger = logger;
		this.resourceService = resourceService;
		this.deviceSelector = deviceSelector;
		this.messageService = messageService;
		InitializeComponent();
		// The handlers are attached only after InitializeComponent, because a rebuild uses
		// tableLayoutPanel1.
		deviceSelector.DeviceAdded += OnDevicesChanged;
		deviceSelector.DeviceRemoved += OnDevicesChanged;
		RefreshDevices();
	}

	private void OnDevicesChanged(object sender, CoreDeviceEventArgs e)
	{
		// An event can still arrive after disposal, when there is no list left to rebuild.
		if (IsDisposed)
			return;
		// BeginInvoke queues the rebuild on the UI thread without blocking the thread that raised
		// the event.
		if (InvokeRequired)
			BeginInvoke(new RefreshCallback(RefreshDevices));
		else
			RefreshDevices();
	}

	/// <summary>Lists one connection panel for each identified device of every comms core.</summary>
	private void RefreshDevices()
	{
		tableLayoutPanel1.SuspendLayout();
		// ToList takes a copy first, because disposing a child control removes it from Controls
		// and would change the collection during the loop.
		foreach (Control old in tableLayoutPanel1.Controls.Cast<Control>().ToList())
			old.Dispose();
		tableLayoutPanel1.Controls.Clear();
		tableLayoutPanel1.RowStyles.Clear();
		foreach (AbstractCommsCore core in deviceSelector.ICommsCores.ToList())
		{
			// Devices that are not Identified get no row until a later add or remove event
			// triggers another rebuild.
			foreach (Device device in core.DeviceIdentifier.Devices.Where(d => d.Status == DeviceStatus.Identified))
			{
				tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
				tableLayoutPanel1.Controls.Add(new PumpConnectionPanel(core, device, logger, resourceService, messageService) { Dock = DockStyle.Top });
			}
		}

		// RowCount equals the number of rows added. For example, two cores with three identified
		// devices each give 6.
		tableLayoutPanel1.RowCount = tableLayoutPanel1.Controls.Count;
		tableLayoutPanel1.ResumeLayout(true);
		logger.DebugFormatted("Pump control lists {0} devices", tableLayoutPanel1.Controls.Count);
		Refreshed?.Invoke(this, EventArgs.Empty);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// Detaching the handlers stops the selector from calling into this panel after it is
			// disposed.
			deviceSelector.DeviceAdded -= OnDevicesChanged;
			deviceSelector.DeviceRemoved -= OnDevicesChanged;
			components?.Dispose();
		}

		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		tableLayoutPanel1 = new TableLayoutPanel();
		SuspendLayout();
		tableLayoutPanel1.AutoScroll = true;
		tableLayoutPanel1.ColumnCount = 1;
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		tableLayoutPanel1.Dock = DockStyle.Fill;
		tableLayoutPanel1.Name = "tableLayoutPanel1";
		Controls.Add(tableLayoutPanel1);
		Name = "CommsPanel";
		Size = new System.Drawing.Size(600, 400);
		ResumeLayout(false);
	}
}
