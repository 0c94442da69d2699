/*
 * Wizard page that probes sync service addresses one at a time and advances as soon as one
 * answers. On activation it refills a queue from the endpoint provider, takes the first address,
 * builds a SOAP client for it and starts two timers. The short timer runs one CheckConnection
 * call. The long timer acts as a per-address deadline: it switches to the next queued address, or
 * reports that no service was found once the queue is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.XmlSync.XmlService;
using Selronex.Toolkit.Common.Config;
using Selronex.Toolkit.CustomControls;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Wizard.Ui;

namespace Selronex.Toolkit.Addins.XmlSync
{
	public class WizardMiddleCheckConnection : InternalWizardPage
	{
		/// <summary>
		/// Set by CheckConnection and read by the deadline tick to choose between finishing and
		/// trying another address.
		/// </summary>
		private bool connectionOk;
		private SyncServiceSoapClient syncService;
		private const string DefaultRemoteAddress = @"http://sync.example/NewFEUUSync/ServiceNew.asmx";
		private const string EndPointName = "SyncServiceSoap";

		private readonly ILoggingService loggingService;

		private readonly XMLSyncPanel xmlSyncPanel;

		private readonly IEndPointProvider endPoints;

		/// <summary>
		/// Addresses not yet tried in the current activation; SetActive refills it every time.
		/// </summary>
		private readonly Queue<string> endpointQueue = new Queue<string>();

		private string currentEndpoint = string.Empty;

		private IContainer components;

		private Timer timerCheckConnection;
		private Timer timerStart;
		private BindingSource hardwareBindingSource;
		private LoadingCircle waitingControl1;

		private Label label1;

		public WizardMiddleCheckConnection(ILoggingService loggingService, XMLSyncPanel xmlSyncPanel, IEndPointProvider endPoints)
		{
			this.loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
			this.xmlSyncPanel = xmlSyncPanel ?? throw new ArgumentNullException(nameof(xmlSyncPanel));
			this.endPoints = endPoints ?? throw new ArgumentNullException(nameof(endPoints));

			InitializeComponent();
			// The 10 second deadline is longer than the 1.5 second start delay, so the single
			// check for an address can run before the page gives up on it.
			timerCheckConnection.Interval = 10000;
			timerCheckConnection.Tick += timerCheckConnection_Tick;

			timerStart.Interval = 1500;
			timerStart.Tick += timerStart_Tick;
			Name = "XMLSync";
			Banner.Title = "Checking For Internet Connection.";
			Banner.Subtitle = "Please wait.";
			Dock = DockStyle.Fill;
			waitingControl1.Visible = true;
		}

		private void WizardMiddleCheckConnection_WizardNext(object sender, WizardPageEventArgs e)
		{

		}

		/// <summary>
		/// Stops both timers so that no check or address switch fires after the user leaves the
		/// page. Any exception is swallowed, such as the one from closing a client that is already
		/// null.
		/// </summary>
		private void WizardMiddleCheckConnection_WizardBack(object sender, WizardPageEventArgs e)
		{
			try
			{
				timerCheckConnection.Stop();
				timerStart.Stop();
				syncService.Close();
				syncService = null;
			}
			catch
			{
				// ignored
			}
		}

		private void WizardMiddleCheckConnection_SetActive(object sender, CancelEventArgs e)
		{
			QueueEndPoints();

			timerStart.Stop();
			timerCheckConnection.Stop();
			Banner.Subtitle = "Please wait....";
			Banner.Title = "Checking For Internet Connection.";
			connectionOk = false;
			waitingControl1.Visible = true;
			SetWizardButtonsText(WizardButtons.Back, "< Back");
			SetWizardButtons(WizardButtons.None);
			// With two configured addresses A and B, A is tried here and B waits for the deadline
			// tick. With none configured, the default address is used.
			currentEndpoint = endpointQueue.Any() ? endpointQueue.Dequeue() : DefaultRemoteAddress;
			loggingService.Info($"Checking endpoint {currentEndpoint}");
			syncService = new SyncServiceSoapClient(EndPointName, currentEndpoint);
			timerStart.Enabled = true;
			timerCheckConnection.Enabled = true;
			timerStart.Start();
			timerCheckConnection.Start();
		}

		private void QueueEndPoints()
		{
			endpointQueue.Clear();

			foreach (KeyValuePair<string, string> endPoint in endPoints.EndPoints)
			{
				endpointQueue.Enqueue(endPoint.Value);
			}
		}

		private void CheckConnection()
		{
			try
			{
				// If this call throws, the steps below are skipped, so the deadline timer keeps
				// running and later moves on to the next address.
				connectionOk = syncService.CheckConnection();
				waitingControl1.Visible = false;
				timerCheckConnection.Stop();
				timerCheckConnection.Enabled = false;
				Banner.Title = "Internet Connection Established.";
				Banner.Subtitle = "Press next to continue";
				EnableWizardButtons();
				if (connectionOk)
				{
					syncService.Close();
					NavigateNext();

					return;
				}

			}
			catch (Exception ex)
			{
				connectionOk = false;
				loggingService.LogError(ex, DisplayOption.None);
			}
		}

		private void EnableWizardButtons()
		{
			SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
		}

		private void NavigateNext()
		{
			// Stored before pressing Next so the following pages use the address that answered.
			xmlSyncPanel.RemoteAddress = currentEndpoint;
			// A call from another thread is marshalled to the control's thread before Next is
			// pressed.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() =>
				{
					PressButton(WizardButtons.Next);
				}));

				return;
			}

			PressButton(WizardButtons.Next);
		}

		private void timerCheckConnection_Tick(object sender, EventArgs e)
		{
			timerCheckConnection.Enabled = false;
			if (connectionOk)
			{
				waitingControl1.Visible = false;
				syncService.Close();
				xmlSyncPanel.RemoteAddress = currentEndpoint;
				EnableWizardButtons();
				return;
			}

			// Moves to the next address with a fresh client and restarts both timers, giving it
			// the same start delay and deadline.
			if (endpointQueue.Any())
			{
				timerStart.Stop();
				timerCheckConnection.Stop();
				currentEndpoint = endpointQueue.Dequeue();

				syncService = new SyncServiceSoapClient(EndPointName, currentEndpoint);
				timerStart.Enabled = true;
				timerCheckConnection.Enabled = true;
				timerStart.Start();
				timerCheckConnection.Start();
				return;
			}

			// Queue exhausted: only Back stays enabled, and returning to this page refills the
			// queue from the provider.
			waitingControl1.Visible = false;

			try
			{
				syncService.Close();
			}
			catch
			{
				// ignored
			}

			Banner.Title = "XML Sync Service not found.";
			Banner.Subtitle = "Press back to try again";
			SetWizardButtons(WizardButtons.Back);
		}

		/// <summary>
		/// Stops itself so that each start of this timer produces a single check.
		/// </summary>
		private void timerStart_Tick(object sender, EventArgs e)
		{
			timerStart.Stop();
			timerStart.Enabled = false;
			CheckConnection();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timerCheckConnection = new System.Windows.Forms.Timer(this.components);
			this.hardwareBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.timerStart = new System.Windows.Forms.Timer(this.components);
			this.waitingControl1 = new LoadingCircle();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.hardwareBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// Banner
			// 
			this.Banner.Size = new System.Drawing.Size(675, 81);
			this.Banner.Subtitle = "Please wait....";
			this.Banner.Title = "Checking Connection ";
			// 
			// waitingControl1
			// 
			this.waitingControl1.Active = true;
			this.waitingControl1.Color = System.Drawing.Color.CornflowerBlue;
			this.waitingControl1.InnerCircleRadius = 8;
			this.waitingControl1.Location = new System.Drawing.Point(3, 87);
			this.waitingControl1.Name = "waitingControl1";
			this.waitingControl1.NumberSpoke = 24;
			this.waitingControl1.OuterCircleRadius = 9;
			this.waitingControl1.RotationSpeed = 50;
			this.waitingControl1.Size = new System.Drawing.Size(75, 23);
			this.waitingControl1.SpokeThickness = 4;
			this.waitingControl1.StylePreset = LoadingCircle.StylePresets.IE7;
			this.waitingControl1.TabIndex = 2;
			this.waitingControl1.Text = "loadingCircle1";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(84, 87);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(147, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Checking Internet connection";
			// 
			// WizardMiddleCheckConnection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.waitingControl1);
			this.Controls.Add(this.label1);
			this.Name = "WizardMiddleCheckConnection";
			this.Size = new System.Drawing.Size(675, 361);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.WizardMiddleCheckConnection_SetActive);
			this.WizardNext += new System.EventHandler<WizardPageEventArgs>(this.WizardMiddleCheckConnection_WizardNext);
			this.WizardBack += new System.EventHandler<WizardPageEventArgs>(this.WizardMiddleCheckConnection_WizardBack);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.waitingControl1, 0);
			this.Controls.SetChildIndex(this.Banner, 0);
			((System.ComponentModel.ISupportInitialize)(this.hardwareBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
