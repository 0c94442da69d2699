/*
 * Shows, in one tab per comms core, its vacuum layout as alert cells. AttachCore hands the core to
 * the VacuumLayoutView and starts a LayoutReader on it. Each layout read is logged and applied to
 * the view on the UI thread. CoreDeleting and Dispose stop the reader, and CoreDeleting also
 * clears the view's core.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.Controls;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	public class VacuumLayoutTab : UserControl, IControlPerCore {
		private readonly ILoggingService _log;
		private AbstractCommsCore _targetCore;
		private IContainer components;
		private VacuumLayoutView vacuumLayoutView1;
		private Label label1;

		public AbstractCommsCore TargetCore => _targetCore;

		private LayoutReader _layoutReader;

		public VacuumLayoutTab() {
			_log = LoggingService.Instance;
			InitializeComponent();
		}

		/// <summary>Shows the vacuum layout of a comms core, read from its devices.</summary>
		public void AttachCore(AbstractCommsCore core) {
			// Drops the reader of any earlier core so only the new core's layouts arrive.
			_layoutReader?.Dispose();
			_targetCore = core;
			label1.Text = core.Name;
			vacuumLayoutView1.CommsCore = core;
			_layoutReader = new LayoutReader(core, _log);
			_layoutReader.LayoutRead += OnLayoutRead;
		}

		/// <summary>The comms core is about to go: stop reading its layout.</summary>
		public void CoreDeleting() {
			_layoutReader?.Dispose();
			_layoutReader = null;
			// Clearing the view's core keeps it from referring to a core that is being deleted.
			vacuumLayoutView1.CommsCore = null;
		}

		private void OnLayoutRead(object sender, LayoutEventArgs e) {
			// The reader may report before the handle exists or after the tab is disposed;
			// BeginInvoke would throw in either case, so such layouts are skipped.
			if (IsDisposed || !IsHandleCreated)
				return;
			BeginInvoke((Action) (() => {
				_log?.InfoFormatted("Vacuum layout of {0}: {1} pumps, {2} boosters, {3} proximity boosters, {4} Equasys chambers", e.Device.Name, e.Layout.Pumps, e.Layout.Boosters, e.Layout.ProximityBoosters, e.Layout.EquasysChambers);
				vacuumLayoutView1.Settings = e.Layout;
			}));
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
			vacuumLayoutView1 = new VacuumLayoutView();
			SuspendLayout();
			label1.Dock = DockStyle.Top;
			label1.Name = "label1";
			label1.Height = 24;
			label1.TextAlign = ContentAlignment.MiddleLeft;
			vacuumLayoutView1.Dock = DockStyle.Fill;
			vacuumLayoutView1.Name = "vacuumLayoutView1";
			Controls.Add(vacuumLayoutView1);
			Controls.Add(label1);
			Name = "VacuumLayoutTab";
			Size = new Size(600, 424);
			ResumeLayout(false);
		}
	}
}
