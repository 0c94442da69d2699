/*
 * Shows, in one tab per comms core, which group of pumps each controller port serves. AttachCore
 * starts a LayoutReader on the core. Each layout the reader reports is handed to the
 * PortLayoutView on the UI thread. CoreDeleting or Dispose stops the reader.
 */
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using Selronex.Toolkit.Logging;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	public class PortLayoutTab : UserControl, IControlPerCore {
		private AbstractCommsCore _targetCore;
		private IContainer components;
		private Label label1;
		private PortLayoutView portLayoutView1;

		public AbstractCommsCore TargetCore => _targetCore;

		private LayoutReader _layoutReader;

		public PortLayoutTab() {
			InitializeComponent();
		}

		/// <summary>Shows the port layout of a comms core, read from its devices.</summary>
		public void AttachCore(AbstractCommsCore core) {
			// Drops the reader of any earlier core before reading from the new one.
			_layoutReader?.Dispose();
			_targetCore = core;
			label1.Text = core.Name;
			_layoutReader = new LayoutReader(core, LoggingService.Instance);
			_layoutReader.LayoutRead += OnLayoutRead;
		}

		/// <summary>The comms core is about to go: stop reading its layout.</summary>
		public void CoreDeleting() {
			_layoutReader?.Dispose();
			_layoutReader = null;
		}

		private void OnLayoutRead(object sender, LayoutEventArgs e) {
			// LayoutRead may fire on another thread, and BeginInvoke throws without a window
			// handle, so events before the handle exists or after disposal are dropped.
			if (IsDisposed || !IsHandleCreated)
				return;
			BeginInvoke((Action) (() => portLayoutView1.Settings = e.Layout));
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				_layoutReader?.Dispose();
				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new Container();
			label1 = new Label();
			portLayoutView1 = new PortLayoutView();
			SuspendLayout();
			label1.Dock = DockStyle.Top;
			label1.Name = "label1";
			label1.Height = 24;
			label1.TextAlign = ContentAlignment.MiddleLeft;
			portLayoutView1.Dock = DockStyle.Fill;
			portLayoutView1.Name = "portLayoutView1";
			Controls.Add(portLayoutView1);
			Controls.Add(label1);
			Name = "PortLayoutTab";
			Size = new Size(600, 424);
			ResumeLayout(false);
		}
	}
}
