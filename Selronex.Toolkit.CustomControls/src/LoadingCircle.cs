/*
 * Draws NumberSpoke spokes spaced evenly round the centre, each a round-capped line from the inner
 * radius to the outer radius. While Active, a timer ticks every RotationSpeed milliseconds, moves
 * progress on by one spoke and repaints. The spoke at progress is fully opaque, and the ones
 * behind it fade with distance. When inactive, all spokes share one faint alpha. StylePreset
 * overwrites the radii, count and thickness together. The individual setters clamp what they are
 * given.
 */
namespace Selronex.Toolkit.CustomControls
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A busy spinner: spokes round a circle, the brightest one stepping round while Active.
    /// </summary>
    public class LoadingCircle : Control
    {
        /// <summary>
        /// This is the Windows Forms timer, so Tick runs on the UI thread and the handler can
        /// change fields and call Invalidate directly. It starts disabled, so nothing turns until
        /// Active is set.
        /// </summary>
        private readonly Timer timer = new Timer();
        private Color color = Color.DarkGray;
        private int innerCircleRadius = 8;
        private int outerCircleRadius = 10;
        private int numberSpoke = 10;
        private int spokeThickness = 4;
        /// <summary>
        /// progress indexes the brightest spoke and stays within 0 to numberSpoke - 1.
        /// </summary>
        private int progress;
        private StylePresets stylePreset = StylePresets.Custom;

        public LoadingCircle()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.timer.Interval = 80;
            this.timer.Tick += (s, e) =>
            {
                // Math.Max guards the modulus against zero spokes.
                this.progress = (this.progress + 1) % Math.Max(1, this.numberSpoke);
                this.Invalidate();
            };
        }

        /// <summary>Sets of spoke sizes; choosing one sets the radii, spokes and thickness.</summary>
        public enum StylePresets
        {
            MacOSX,
            Firefox,
            IE7,
            CMD_Like,
            Custom,
        }

        /// <summary>Gets or sets whether the spokes turn.</summary>
        public bool Active
        {
            get => this.timer.Enabled;
            set
            {
                this.timer.Enabled = value;
                this.Invalidate();
            }
        }

        public Color Color
        {
            get => this.color;
            set
            {
                this.color = value;
                this.Invalidate();
            }
        }

        public int InnerCircleRadius
        {
            get => this.innerCircleRadius;
            set
            {
                this.innerCircleRadius = Math.Max(0, value);
                this.Invalidate();
            }
        }

        public int OuterCircleRadius
        {
            get => this.outerCircleRadius;
            set
            {
                this.outerCircleRadius = Math.Max(0, value);
                this.Invalidate();
            }
        }

        public int NumberSpoke
        {
            get => this.numberSpoke;
            set
            {
                this.numberSpoke = Math.Max(1, value);
                // Wraps progress when the count shrinks. For example, progress 9 becomes 3 when
                // the count is set to 6.
                this.progress %= this.numberSpoke;
                this.Invalidate();
            }
        }

        public int SpokeThickness
        {
            get => this.spokeThickness;
            set
            {
                this.spokeThickness = Math.Max(1, value);
                this.Invalidate();
            }
        }

        /// <summary>Gets or sets the milliseconds between two steps of the spokes.</summary>
        public int RotationSpeed
        {
            get => this.timer.Interval;
            // The timer rejects intervals below 1, hence the clamp. Only timing changes, so
            // nothing is repainted.
            set => this.timer.Interval = Math.Max(1, value);
        }

        public StylePresets StylePreset
        {
            get => this.stylePreset;
            set
            {
                this.stylePreset = value;
                // Custom matches no case, so it only records the choice and keeps the current
                // sizes. IE7 and CMD_Like share one set of sizes.
                switch (value)
                {
                    case StylePresets.MacOSX:
                        // The arguments are inner radius, outer radius, spoke count, thickness.
                        this.SetSpokes(5, 11, 12, 2);
                        break;
                    case StylePresets.Firefox:
                        this.SetSpokes(6, 7, 9, 4);
                        break;
                    case StylePresets.IE7:
                    case StylePresets.CMD_Like:
                        this.SetSpokes(8, 9, 24, 4);
                        break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            var centre = new PointF(this.Width / 2f, this.Height / 2f);
            for (int i = 0; i < this.numberSpoke; i++)
            {
                // The spoke at the current step is drawn in full colour, those behind it fade out.
                int age = (this.progress - i + this.numberSpoke) % this.numberSpoke;
                // Integer arithmetic takes alpha from 255 down to 255 - 9 * 200 / 10 = 75 for the
                // oldest of 10 spokes. Inactive spokes all get 80.
                int alpha = this.Active ? 255 - (age * 200 / this.numberSpoke) : 80;
                // Spoke i sits at i * 360 / numberSpoke degrees, measured clockwise on screen from
                // the right.
                double angle = 2 * Math.PI * i / this.numberSpoke;
                var inner = new PointF(centre.X + (float)(this.innerCircleRadius * Math.Cos(angle)), centre.Y + (float)(this.innerCircleRadius * Math.Sin(angle)));
                var outer = new PointF(centre.X + (float)(this.outerCircleRadius * Math.Cos(angle)), centre.Y + (float)(this.outerCircleRadius * Math.Sin(angle)));
                // Each spoke needs its own pen because its alpha differs.
                using (var pen = new Pen(Color.FromArgb(alpha, this.color), this.spokeThickness) { StartCap = LineCap.Round, EndCap = LineCap.Round })
                {
                    e.Graphics.DrawLine(pen, inner, outer);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The control owns the timer, so the timer is disposed with it.
                this.timer.Dispose();
            }

            base.Dispose(disposing);
        }

        private void SetSpokes(int inner, int outer, int spokes, int thickness)
        {
            // The radii and thickness are written to the fields, bypassing the setters' clamps.
            // The count goes through NumberSpoke, so progress is re-wrapped and a repaint
            // requested.
            this.innerCircleRadius = inner;
            this.outerCircleRadius = outer;
            this.NumberSpoke = spokes;
            this.spokeThickness = thickness;
        }
    }
}
