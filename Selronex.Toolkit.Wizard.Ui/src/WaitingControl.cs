/*
 * Draws a scrolling busy bar of two gradient colours. A timer tick moves the offset by Speed
 * pixels, wraps it at twice the scroll length and invalidates the control. OnPaint then draws
 * alternating gradient bands from that offset, so the pattern repeats with no seam. The timer runs
 * only while the control is visible, enabled and has a handle. Each of those changes re-checks
 * this through UpdateTimer.
 */
namespace Selronex.Toolkit.Wizard.Ui
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A busy bar: a gradient between two colours that scrolls along the control while it is
    /// visible and enabled.
    /// </summary>
    public class WaitingControl : Control
    {
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and the handler can use the
        /// control directly.
        /// </summary>
        private readonly Timer timer = new Timer();
        private Color gradientColor1 = Color.White;
        private Color gradientColor2 = Color.Blue;
        /// <summary>
        /// The scroll position in pixels. After each tick it lies in the range 0 to 2 × length − 1.
        /// </summary>
        private int offset;

        public WaitingControl()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.timer.Interval = 10;
            this.timer.Tick += (s, e) =>
            {
                int length = this.ScrollWAY == SCROLLGRADIENTALIGN.HORIZONTAL ? this.Width : this.Height;
                // One period is two mirrored bands, hence the modulo 2 × length. With a width of
                // 100, a Speed of 3 and an offset of 198, the new offset is 201 % 200 = 1. A zero
                // length resets the offset to 0 and avoids a modulo by zero.
                this.offset = length > 0 ? (this.offset + this.Speed) % (2 * length) : 0;
                this.Invalidate();
            };
        }

        /// <summary>The direction the gradient scrolls.</summary>
        public enum SCROLLGRADIENTALIGN
        {
            HORIZONTAL,
            VERTICAL,
        }

        public Color GradientColor1
        {
            get => this.gradientColor1;
            set
            {
                this.gradientColor1 = value;
                this.Invalidate();
            }
        }

        public Color GradientColor2
        {
            get => this.gradientColor2;
            set
            {
                this.gradientColor2 = value;
                this.Invalidate();
            }
        }

        /// <summary>Gets or sets the milliseconds between two steps.</summary>
        public int Interval
        {
            get => this.timer.Interval;
            // A Windows Forms timer throws on an interval below 1, so smaller values are raised to
            // 1.
            set => this.timer.Interval = Math.Max(1, value);
        }

        /// <summary>Gets or sets the pixels moved each step.</summary>
        public int Speed { get; set; } = 1;

        public SCROLLGRADIENTALIGN ScrollWAY { get; set; } = SCROLLGRADIENTALIGN.HORIZONTAL;

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            this.UpdateTimer();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            this.UpdateTimer();
        }

        /// <summary>
        /// Visible and Enabled can already be true before the handle exists, so the timer is
        /// checked again once it is created.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.UpdateTimer();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool horizontal = this.ScrollWAY == SCROLLGRADIENTALIGN.HORIZONTAL;
            int length = horizontal ? this.Width : this.Height;
            // LinearGradientBrush throws on an empty rectangle, so a zero-sized control paints
            // nothing.
            if (length <= 0 || this.Width <= 0 || this.Height <= 0)
            {
                return;
            }

            // Two mirrored gradients, each one control long, drawn from the offset so the band wraps.
            for (int i = -2; i < 2; i++)
            {
                // With the offset in 0 to 2L − 1, the bands starting at offset − 2L, offset − L,
                // offset and offset + L always cover the whole visible length L.
                int start = this.offset + (i * length);
                var rect = horizontal ? new Rectangle(start, 0, length, this.Height) : new Rectangle(0, start, this.Width, length);
                // For i = -2 to 1 this gives even, odd, even, odd, because (-1 & 1) is 1. Odd
                // bands swap the colours, so neighbouring bands meet at the same colour.
                bool even = (i & 1) == 0;
                using (var brush = new LinearGradientBrush(rect, even ? this.gradientColor1 : this.gradientColor2, even ? this.gradientColor2 : this.gradientColor1, horizontal ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.timer.Dispose();
            }

            base.Dispose(disposing);
        }

        private void UpdateTimer()
        {
            // The timer runs only when all three conditions hold; any one false stops it.
            this.timer.Enabled = this.Visible && this.Enabled && this.IsHandleCreated;
        }
    }
}
