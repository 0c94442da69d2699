/*
 * Draws the controller's ports as a row of numbered squares, coloured by the group each port
 * serves. The squares of the group picked with the radio buttons flash. A thread-pool timer
 * toggles the flash flag every 500 ms and asks the picture box to repaint on its UI thread. The
 * paint handler then maps ports to groups through PortGroups, using the current Settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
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

		/// <summary>Flash period of the ports of the chosen group, in milliseconds.</summary>
		private const int FlashMilliseconds = 500;

		private bool _flashOn;

		public PortLayoutView() {
			InitializeComponent();
			// The timer runs OnFlash on a thread-pool thread, so OnFlash must marshal the repaint
			// to the UI thread.
			_flashTimer = new System.Threading.Timer(OnFlash, null, FlashMilliseconds, FlashMilliseconds);
		}

		/// <summary>
		/// The kind of pump each port of the controller serves, in port order: pumps, boosters, proximity
		/// boosters, Equasys chambers, then free ports.
		/// </summary>
		internal static int[] PortGroups(LayoutProperties layout) {
			var groups = new int[layout.PortsOnController];
			var counts = new[] { layout.Pumps, layout.Boosters, layout.ProximityBoosters, layout.EquasysChambers };
			var port = 0;
			// Fills ports group by group, e.g. Pumps 2, Boosters 1, ProximityBoosters 0,
			// EquasysChambers 1 on 6 ports gives [0,0,1,3,-1,-1]; counts beyond the port count are
			// cut off.
			for (var group = 0; group < counts.Length; group++)
				for (var i = 0; i < counts[group] && port < groups.Length; i++)
					groups[port++] = group;
			for (; port < groups.Length; port++)
				groups[port] = -1;
			return groups;
		}

		private void OnFlash(object state) {
			_flashOn = !_flashOn;
			if (!pictureBox1.IsHandleCreated)
				return;
			try {
				pictureBox1.BeginInvoke((Action) pictureBox1.Invalidate);
			} catch (InvalidOperationException) {
				// The view was closed between the check and the call.
			}
		}

		private void OnPicturePaint(object sender, PaintEventArgs e) {
			if (_settings == null || _settings.PortsOnController <= 0)
				return;
			var colours = new[] { Color.SteelBlue, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple };
			// The three radio buttons pick groups 0 to 2, so Equasys chambers (group 3) never
			// flash.
			var flashing = radioButton1.Checked ? 0 : radioButton2.Checked ? 1 : 2;
			var groups = PortGroups(_settings);
			// Squares are at most 60 wide and shrink so every port fits with 10 px gaps, e.g.
			// width 410 and 8 ports gives (400 / 8) - 10 = 40.
			var size = Math.Min(60f, (pictureBox1.Width - 10f) / groups.Length - 10f);
			for (var port = 0; port < groups.Length; port++) {
				var box = new RectangleF(10 + port * (size + 10), 10, size, size);
				var group = groups[port];
				// In the flash's on phase the chosen group is left unfilled, so it blinks; free
				// ports (-1) are never filled, only outlined.
				if (group >= 0 && !(group == flashing && _flashOn))
					using (var brush = new SolidBrush(colours[group]))
						e.Graphics.FillRectangle(brush, box);
				e.Graphics.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
				e.Graphics.DrawString((port + 1).ToString(), Font, Brushes.Black, box.X + 2, box.Y + 2);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				_flashTimer.Dispose();
				components?.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new Container();
			tableLayoutPanel1 = new TableLayoutPanel();
			pictureBox1 = new PictureBox();
			radioButton1 = new RadioButton();
			radioButton2 = new RadioButton();
			radioButton3 = new RadioButton();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			tableLayoutPanel1.ColumnCount = 3;
			for (var i = 0; i < 3; i++)
				tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			tableLayoutPanel1.Controls.Add(pictureBox1, 0, 0);
			tableLayoutPanel1.SetColumnSpan(pictureBox1, 3);
			tableLayoutPanel1.Controls.Add(radioButton1, 0, 1);
			tableLayoutPanel1.Controls.Add(radioButton2, 1, 1);
			tableLayoutPanel1.Controls.Add(radioButton3, 2, 1);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			pictureBox1.Dock = DockStyle.Fill;
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Paint += OnPicturePaint;
			radioButton1.Checked = true;
			radioButton1.Name = "radioButton1";
			radioButton1.Text = nameof(LayoutProperties.Pumps);
			radioButton2.Name = "radioButton2";
			radioButton2.Text = nameof(LayoutProperties.Boosters);
			radioButton3.Name = "radioButton3";
			radioButton3.Text = nameof(LayoutProperties.ProximityBoosters);
			Controls.Add(tableLayoutPanel1);
			Name = "PortLayoutView";
			Size = new Size(600, 400);
			tableLayoutPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
