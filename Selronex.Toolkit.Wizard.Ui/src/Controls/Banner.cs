/*
 * Paints the header strip of a wizard page itself: a bold title at the top left, a word-wrapped
 * subtitle indented below it, and a two-line etched rule along the bottom edge. Setting either
 * text repaints the strip.
 */
namespace Selronex.Toolkit.Wizard.Controls
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The strip across the top of a middle wizard page: a bold title, a subtitle under it and an
    /// etched line at its foot.
    /// </summary>
    public class Banner : Control
    {
        private string title = string.Empty;
        private string subtitle = string.Empty;

        public Banner()
        {
            // User painting with double buffering and ResizeRedraw makes a resize repaint the
            // whole strip, so the bottom rule follows the new height without flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.BackColor = Color.White;
            this.Size = new Size(400, 64);
        }

        public string Title
        {
            get => this.title;
            set
            {
                // A null value is stored as empty, so OnPaint never draws a null string.
                this.title = value ?? string.Empty;
                this.Invalidate();
            }
        }

        public string Subtitle
        {
            get => this.subtitle;
            set
            {
                this.subtitle = value ?? string.Empty;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var bold = new Font(this.Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, this.title, bold, new Point(16, 12), this.ForeColor);
                // The subtitle box starts below the title and shrinks with it: if the bold height
                // is 15 on a 400 by 64 strip, the box is at (32, 29) and is 360 by 29.
                TextRenderer.DrawText(e.Graphics, this.subtitle, this.Font, new Rectangle(32, 14 + bold.Height, this.Width - 40, this.Height - 20 - bold.Height), this.ForeColor, TextFormatFlags.WordBreak);
            }

            // A dark line one row above a light line gives the etched look.
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, this.Height - 2, this.Width, this.Height - 2);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, this.Height - 1, this.Width, this.Height - 1);
        }
    }
}
