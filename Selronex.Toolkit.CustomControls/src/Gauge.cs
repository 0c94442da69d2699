/*
 * Draws a 270-degree scale arc and a needle placed at the value's position between Minimum and
 * Maximum, then the Text as a caption and the value with its units below it. Every property setter
 * calls Invalidate, and resizing redraws, so each change repaints through OnPaint.
 */
namespace Selronex.Toolkit.CustomControls
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A dial that shows one value between a minimum and a maximum, with a caption and units.
    /// </summary>
    public class Gauge : Control
    {
        private double minimum;
        /// <summary>
        /// The range starts as 0 to 100.
        /// </summary>
        private double maximum = 100;
        private double value;
        private string units = string.Empty;

        public Gauge()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.Size = new Size(150, 150);
        }

        public double Minimum
        {
            get => this.minimum;
            set
            {
                this.minimum = value;
                this.Invalidate();
            }
        }

        public double Maximum
        {
            get => this.maximum;
            set
            {
                this.maximum = value;
                this.Invalidate();
            }
        }

        public double Value
        {
            get => this.value;
            set
            {
                this.value = value;
                this.Invalidate();
            }
        }

        public string Units
        {
            get => this.units;
            set
            {
                this.units = value ?? string.Empty;
                this.Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            // The dial keeps a 4-pixel margin on each side; a control 8 pixels or less across
            // draws nothing.
            int size = Math.Min(this.Width, this.Height) - 8;
            if (size <= 0)
            {
                return;
            }

            // The dial is the largest square that fits inside the margin, centred in the control.
            var dial = new Rectangle((this.Width - size) / 2, (this.Height - size) / 2, size, size);
            using (var pen = new Pen(this.ForeColor, 2))
            {
                // The scale runs clockwise over 270 degrees, from bottom left to bottom right.
                g.DrawArc(pen, dial, 135, 270);
                double span = this.maximum - this.minimum;
                // The needle's position is clamped to 0..1, so out-of-range values sit at an end.
                // A range where Maximum is not above Minimum puts the needle at the start. For
                // example, with range 0 to 100 and value 25, part is 0.25 and the angle is 135 +
                // 67.5 = 202.5 degrees.
                double part = span > 0 ? Math.Max(0, Math.Min(1, (this.value - this.minimum) / span)) : 0;
                // Screen y grows downward, so GDI+ angles run clockwise from the positive x axis.
                // Math.Cos and Math.Sin need radians.
                double angle = (135 + (270 * part)) * Math.PI / 180;
                var centre = new PointF(dial.X + (size / 2f), dial.Y + (size / 2f));
                // At 0.42 of the diameter, the needle stops short of the arc, whose radius is 0.5
                // of the diameter.
                float needle = size * 0.42f;
                g.DrawLine(pen, centre, new PointF(centre.X + (float)(needle * Math.Cos(angle)), centre.Y + (float)(needle * Math.Sin(angle))));
            }

            var format = new StringFormat { Alignment = StringAlignment.Center };
            using (var brush = new SolidBrush(this.ForeColor))
            {
                g.DrawString(this.Text, this.Font, brush, new RectangleF(dial.X, dial.Y + (size * 0.25f), size, this.Font.Height), format);
                // The "0.##" format shows at most two decimals and drops trailing zeros, so 12.5
                // shows as "12.5" and 3 as "3".
                g.DrawString(this.value.ToString("0.##") + " " + this.units, this.Font, brush, new RectangleF(dial.X, dial.Y + (size * 0.65f), size, this.Font.Height), format);
            }
        }
    }
}
