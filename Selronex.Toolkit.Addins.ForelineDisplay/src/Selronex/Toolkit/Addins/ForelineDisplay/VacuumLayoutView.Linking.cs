using System;
using System.Drawing;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	public partial class VacuumLayoutView {
		/// <summary>Tick of the idle timer, in milliseconds.</summary>
		private const int IdleTickMilliseconds = 1000;

		/// <summary>The alert counter of a core that has none of its own, and that core.</summary>
		private ParameterAlertCounter _alertCounter;
		private AbstractCommsCore _alertCounterCore;

		public VacuumLayoutView() {
			_log = LoggingService.Instance;
			InitializeComponent();
			_idleTimer = new System.Threading.Timer(OnIdleTick, null, IdleTickMilliseconds, IdleTickMilliseconds);
		}

		/// <summary>
		/// Links every cell of the layout to the comms core and its alert counter, places the cells from
		/// the start positions the layout worked out and shows them (hides them when there is no core).
		/// </summary>
		private void UpdateLinkedCore(object sender, EventArgs e) {
			if (Global_GenerationLayout == null)
				return;

			if (_alertCounter == null || _alertCounterCore != _targetCore) {
				_alertCounter?.Dispose();
				_alertCounterCore = _targetCore;
				_alertCounter = _targetCore as IAlertCounter == null ? new ParameterAlertCounter(_targetCore) : null;
			}

			var alertCounter = _targetCore as IAlertCounter ?? _alertCounter;
			_log?.DebugFormatted("Vacuum layout linked to core {0}", _targetCore?.Name);
			var x = VacuumWidthsStartPosition + fRightHandClustersStartPosition;
			var y = VacuumHeightsStartPosition + fMidPoint;
			foreach (Control control in Controls) {
				var cell = control as AlertStatusPanel;
				if (cell == null)
					continue;
				cell.LinkCore(_targetCore, alertCounter);
				if (x + cell.Width > Width && x > 0) {
					x = VacuumWidthsStartPosition + fRightHandClustersStartPosition;
					y += cell.Height + fAvailableWidth * 0.5f;
				}

				cell.Location = new Point((int) x, (int) y);
				cell.Visible = _targetCore != null;
				x += cell.Width + fAvailableWidth * 0.5f;
			}
		}

		private void OnIdleTick(object state) {
			if (!IsHandleCreated || Global_GenerationLayout == null)
				return;
			try {
				BeginInvoke((Action) (() => {
					foreach (Control control in Controls)
						(control as AlertStatusPanel)?.IdleTick();
				}));
			} catch (InvalidOperationException) {
				// The view was closed between the check and the call.
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				_idleTimer?.Dispose();
				_alertCounter?.Dispose();
				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			SuspendLayout();
			AutoScroll = true;
			Name = "VacuumLayoutView";
			Size = new Size(600, 400);
			ResumeLayout(false);
		}
	}
}
