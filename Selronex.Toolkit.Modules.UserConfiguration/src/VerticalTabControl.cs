using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Selronex.Toolkit.Modules.UserConfiguration
{
    /// <summary>
    /// Tab control with its headers on the right side and a highlighted selected tab.
    /// </summary>
    public class VerticalTabControl : TabControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VerticalTabControl"/> class.
        /// </summary>
        public VerticalTabControl()
        {
            this.Alignment = TabAlignment.Right; // displays Tabpage’s header to the right
            // OnDrawItem is only called in an owner-draw mode, so without this the captions and
            // gradient are never painted.
            this.DrawMode = TabDrawMode.OwnerDrawFixed;
            this.SizeMode = TabSizeMode.Fixed;
            // With right-aligned tabs, ItemSize.Width is each header's vertical extent and Height
            // its horizontal width. A font height of 16 gives 16 * 3 / 2 = 24 pixels per header,
            // with a fixed 75 pixels across.
            this.ItemSize = new Size((this.Font.Height * 3) / 2, 75);  // changes the size of the tabs
        }

        /// <summary>Gets or sets the font</summary>
        /// <value>The font.</value>
        public override System.Drawing.Font Font
        {
            get => base.Font;

            set
            {
                base.Font = value;  // changes Property
                // Recomputes the header extent from the new font and keeps the current width, so
                // larger fonts still fit inside the header.
                this.ItemSize = new System.Drawing.Size((value.Height * 3) / 2, this.ItemSize.Height);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.TabControl.DrawItem" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.DrawItemEventArgs" /> that contains the event data.</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            using (SolidBrush LetteringColor = new SolidBrush(this.ForeColor))
            {  // SolidBrush to color the lettering
                TabPage CurrentTab = this.TabPages[e.Index];                                // Currenttab
                Rectangle ItemRect = this.GetTabRect(e.Index);                              // Currenttab Rectangle

                if (e.State != DrawItemState.Selected)
                {
                    e.DrawBackground();
                }
                else
                {   // creates a linea gradient Gray to White
                    // At 90 degrees the gradient runs from white at the top of the header to light
                    // grey at the bottom.
                    using (LinearGradientBrush grBrush = new LinearGradientBrush(e.Bounds, Color.White, Color.LightGray, 90f))
                    {
                        // paint gradient beackground
                        e.Graphics.FillRectangle(grBrush, e.Bounds);
                    }
                }

                var sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;

                // Centring within ItemRect keeps the caption in the middle of the header on both
                // axes.
                e.Graphics.DrawString(CurrentTab.Text, this.Font, LetteringColor, ItemRect, new StringFormat(sf));
            }
        }
    }
}
