using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.Controls;
using System.ComponentModel;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	public class PortLayoutTab : UserControl, IControlPerCore {
		private AbstractCommsCore _targetCore;
		private IContainer components;
		private Label label1;
		private PortLayoutView portLayoutView1;

		public AbstractCommsCore TargetCore => _targetCore;
	}
}
