/*
 * Hosts the vacuum layout as a document pad: a TabPerCore fills the pad and is given
 * VacuumLayoutTab as the control type it creates for each comms core. The constructor fixes the
 * title, position, buttons and minimised size that the IPad properties report. Of those, only
 * SafeToClose has a setter.
 */
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Core;
using Selronex.Toolkit.Plf.Controls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	public class VacuumLayoutViewPad : UserControl, IPad {
		private readonly ILoggingService _loggingService;
		private bool _initialised;
		private IContainer components;
		private TabPerCore tabPerCore1;

		public VacuumLayoutViewPad(ILoggingService loggingService) {
			_loggingService = loggingService;
			DefaultPadPosition = PadPosition.Document;
			PadTitle = "Vacuum Layout";
			ShowSizeButton = true;
			ShowCloseButton = true;
			SafeToClose = true;
			MinimisedHeight = 20;
			MinimisedWidth = 200;
			InitializeComponent();
			_initialised = true;
			_loggingService.Debug("Vacuum Layout pad created");
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				components?.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new Container();
			tabPerCore1 = new TabPerCore();
			SuspendLayout();
			tabPerCore1.ControlType = typeof(VacuumLayoutTab);
			tabPerCore1.Dock = DockStyle.Fill;
			tabPerCore1.Name = "tabPerCore1";
			Controls.Add(tabPerCore1);
			Name = "VacuumLayoutViewPad";
			Size = new System.Drawing.Size(640, 480);
			ResumeLayout(false);
		}

		public PadPosition DefaultPadPosition { get; }
		public string PadTitle { get; }
		public bool ShowSizeButton { get; }
		public bool ShowCloseButton { get; }

		public bool SafeToClose { get; set; }

		public int MinimisedHeight { get; }

		public int MinimisedWidth { get; }
	}
}
