using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Selronex.Toolkit.Addins.ForelineDisplay {
	public class PortLayoutView : UserControl {

		private readonly System.Threading.Timer _flashTimer;
		private LayoutProperties _settings;
		private IContainer components;
		private PictureBox pictureBox1;
		private TableLayoutPanel tableLayoutPanel1;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;

		public LayoutProperties Settings {
			get => _settings;
			set => _settings = value;
		}
	}
}
