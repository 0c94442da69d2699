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

        protected override string GetGraphTitle()
        {
            return title;
        }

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
            if (traces == null)
                return;

            SizeF titleSize = g.MeasureString("Legend", labelFont);

            titleSize.Height *= (float)1.5;
            titleSize.Width *= (float)1.5;

            float legendWidth = titleSize.Width;

            float legendHeight = full.Height;

            float left = full.X + full.Width - legendWidth;
            float top = full.Y + ((legendHeight - 0) / 2);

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
                            (float)(top + (legendHeight / 2))),
                stringFormat
            );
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
