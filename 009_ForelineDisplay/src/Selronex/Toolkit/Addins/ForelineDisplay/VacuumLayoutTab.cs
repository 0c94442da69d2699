using System.ComponentModel;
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
	}
}
