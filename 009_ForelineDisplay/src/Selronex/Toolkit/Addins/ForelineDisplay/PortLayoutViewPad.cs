using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Core;
using Selronex.Toolkit.Plf.Controls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	public class PortLayoutViewPad : UserControl, IPad {
		private readonly ILoggingService _loggingService;
		private bool _initialised;
		private IContainer components;
		private TabPerCore tabPerCore1;

		public PadPosition DefaultPadPosition { get; }
		public string PadTitle { get; }
		public bool ShowSizeButton { get; }
		public bool ShowCloseButton { get; }

		public bool SafeToClose { get; set; }

		public int MinimisedHeight { get; }

		public int MinimisedWidth { get; }
	}
}
