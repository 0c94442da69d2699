/*
 * Lays out and paints a graph. Draw first auto-scales, then cuts the data rectangle out of the
 * full area using the Y-axis width, the legend width and label line heights. It fills the
 * background, draws a centred bold title and the data frame, and finally calls the hooks for Y
 * axes, traces and legends in that order. MultiGraphPlotter supplies the title and legend over a
 * DataTraces collection. The label font, pen and brush are created in the constructor and shared
 * by every drawing step.
 */
using System.Drawing;

namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // class AbstractGraphPlotter
    // ---------------------------------------------------------------------- 
    public abstract class AbstractGraphPlotter
    {
        #region Protected Members

        protected Font labelFont;
        protected Color backColor;
        protected Pen foreColorPen;
        protected Brush foreColorBrush;

        protected abstract void AutoScaleAll();
        protected abstract float GetYAxisWidth(Graphics g);
        protected abstract float GetLegendWidth(Graphics g);
        protected abstract string GetGraphTitle();
        protected abstract void DrawYAxes(Graphics g, RectangleF full, RectangleF data);
        protected abstract void DrawDataTraces(Graphics g, RectangleF data);
        protected abstract void DrawLegends(Graphics g, RectangleF full, RectangleF data);

        #endregion

        #region Constructors

        protected AbstractGraphPlotter()
        {
            labelFont = new Font("Arial", 8);
            backColor = Color.White;
            foreColorPen = new Pen(Color.Black);
            foreColorBrush = new SolidBrush(Color.Black);
        }

        #endregion

        #region Public Methods

        // Draws the whole graph into the given area: title on top, Y axes on
        // the left, legend on the right, X axis labels under the data area.
        public void Draw(Graphics g, RectangleF full)
        {
            // Scaling runs before any measurement or drawing in this method.
            AutoScaleAll();

            float lineHeight = labelFont.GetHeight(g);
            // Two label lines are reserved above the data area and two lines plus 4 pixels below.
            // For example, full spanning 0 to 400 with a 12-pixel line gives a data top of 24 and
            // a bottom of 372.
            RectangleF data = RectangleF.FromLTRB
            (
                full.Left + GetYAxisWidth(g),
                full.Top + 2 * lineHeight,
                full.Right - GetLegendWidth(g),
                full.Bottom - 2 * lineHeight - 4
            );

            using (Brush backBrush = new SolidBrush(backColor))
                g.FillRectangle(backBrush, full);

            string graphTitle = GetGraphTitle();
            if (!string.IsNullOrEmpty(graphTitle))
            {
                // The title uses 1.5 times the label size in bold. It is centred over the data
                // area rather than the full width, one line below the top.
                using (Font titleFont = new Font("Arial", (float)(labelFont.Size * 1.5), FontStyle.Bold))
                    g.DrawString(graphTitle, titleFont, foreColorBrush,
                        new PointF(data.X + data.Width / 2, full.Top + lineHeight), CentreString);
            }
            // The frame is drawn before the hooks, so axes, traces and legends paint over it.
            g.DrawRectangle(foreColorPen, data.X, data.Y, data.Width, data.Height);

            DrawYAxes(g, full, data);
            DrawDataTraces(g, data);
            DrawLegends(g, full, data);
        }

        #endregion

        #region Public Properties

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }
        public Color ForeColor
        {
            get { return foreColorPen.Color; }
        }

        #endregion

        #region Private Static Members

        private static StringFormat centreString = null;

        /// <summary>
        /// Built lazily on first read and then reused by every plotter. The creation is not locked.
        /// </summary>
        protected static StringFormat CentreString
        {
            get
            {
                if (centreString == null)
                {
                    centreString = new StringFormat
                    (
                        StringFormatFlags.NoWrap
                    );
                    centreString.LineAlignment = StringAlignment.Center;
                    centreString.Alignment = StringAlignment.Center;
                }
                return centreString;
            }
        }

        #endregion
    }

    public partial class MultiGraphPlotter : AbstractGraphPlotter
    {
        #region Private Members

        private DataTraces traces;
        private string title;
        private bool combineYAxes;

        /// <summary>
        /// A null or empty title makes Draw skip the title text.
        /// </summary>
        protected override string GetGraphTitle()
        {
            return title;
        }

        /// <summary>
        /// Measures "Legend" in the title font and "0" and "0.1" in the label font. The width is
        /// the larger of twice the label size and the tallest measured height, plus the widest
        /// measured text. For example, at label size 8 the icon part starts at 16. Trace names are
        /// not measured.
        /// </summary>
        protected override float GetLegendWidth(Graphics g)
        {
            Font titleFont = new Font("Arial", 
                (float)(labelFont.Size * 1.5), 
                FontStyle.Bold);

            float maxIconSize = (float)(2 * labelFont.Size);
            float maxLabelWidth = 0;

            string[] toBeMeasured = { "Legend", "0", "0.1" };
            Font[] measureWithFont = { titleFont, labelFont, labelFont };

            for (int i = 0; i < toBeMeasured.Length; i++)
            {
                SizeF s = g.MeasureString(toBeMeasured[i], measureWithFont[i]);
                if (s.Height > maxIconSize)
                    maxIconSize = s.Height;
                if (s.Width > maxLabelWidth)
                    maxLabelWidth = s.Width;
            }
            return maxIconSize + maxLabelWidth;
        }

        protected override void DrawLegends(Graphics g, RectangleF full, RectangleF data)
        {
            // Without a trace collection no legend is drawn.
            if (traces == null)
                return;

            SizeF titleSize = g.MeasureString("Legend", labelFont);

            // The title height scaled by 1.5 serves as the row height for the title and every
            // trace row.
            titleSize.Height *= (float)1.5;
            titleSize.Width *= (float)1.5;

            // The legend spans from the data area's right edge to the full area's right edge, so
            // left equals data.Right.
            float legendWidth = full.X + full.Width - data.Right;

            float legendHeight = full.Height;

            float left = full.X + full.Width - legendWidth;
            // Centres the title row plus one row per trace vertically. For example, with full at Y
            // 0 and 300 tall, rows of 20 and 4 traces give (300 - 100) / 2 = 100.
            float top = full.Y + ((legendHeight - titleSize.Height * (traces.Count + 1)) / 2);

            // The start is held at least one row height from the graphics origin.
            if (top < titleSize.Height)
                top = titleSize.Height;

            // Create a string drawing helper.
            StringFormat stringFormat = new StringFormat
            (
                StringFormatFlags.NoWrap
            );
            stringFormat.LineAlignment = StringAlignment.Center;
            stringFormat.Alignment = StringAlignment.Center;

            g.DrawString
            (
                "Legend",
                new Font("Arial", 
                    (float)(labelFont.Size * 1.5), 
                    FontStyle.Bold),
                foreColorBrush,
                new PointF((float)(left + (legendWidth / 2)),
                            (float)(top + (titleSize.Height / 2))),
                stringFormat
            );

            // One row per trace under the title: a sample of its drawing and its name.
            float iconWidth = (float)(2 * labelFont.Size);
            stringFormat.Alignment = StringAlignment.Near;
            for (int i = 0; i < traces.Count; i++)
            {
                DataTrace trace = traces[i];
                // Row i is centred at top + h(i + 1.5), directly under the title row centred at
                // top + h/2. For example, with top 100 and h 20 the first trace centre is 130.
                float rowCentre = top + titleSize.Height * (i + 1.5f);
                // Pen and Brush build new objects on each read, so they are disposed here after
                // the sample is drawn.
                using (Pen pen = trace.Pen)
                using (Brush brush = trace.Brush)
                {
                    // Bars get a filled box. Because the next test is separate, the else branch
                    // also draws a line sample over that box.
                    if (trace.TraceStyle == PlotStyle.Bars)
                        g.FillRectangle(brush, data.Right + 4, rowCentre - 4, iconWidth - 4, 8);
                    if (trace.TraceStyle == PlotStyle.Points)
                        g.DrawEllipse(pen, data.Right + iconWidth / 2, rowCentre - 3, 6, 6);
                    else
                        g.DrawLine(pen, data.Right + 4, rowCentre, data.Right + iconWidth, rowCentre);
                }
                // Names are left-aligned after the icon and vertically centred on the row.
                g.DrawString(trace.Name, labelFont, foreColorBrush,
                    new PointF(data.Right + iconWidth + 4, rowCentre), stringFormat);
            }
        }

        #endregion

        #region Public Properties

        public DataTraces Traces
        {
            get { return traces; }
        }
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public bool CombineYAxes
        {
            get { return combineYAxes; }
            set { combineYAxes = value; }
        }

        #endregion
    }
}
