/*
 * Maps data values to pixel positions along one side of a plot, and draws the axis line, ticks,
 * labels and title. A caller clears the axis with ClearData, feeds every value through AddData,
 * then calls Scale. Scale must run before ValueToDevice, MeasureLabels or DrawAxis, because those
 * read the plot limits, tick step, tick start and tick format that Scale works out. With autoScale
 * off, the plot limits already held are kept and only the ticks are recomputed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // class LinearAxis: a linear X (along the bottom) or Y (at the left)
    // axis with round tick steps; an X axis may label its ticks as OA times
    // ---------------------------------------------------------------------- 
    internal class LinearAxis : AbstractAxis
    {
        #region Private Members

        private const float tickLength = 4;
        private readonly bool vertical;
        private bool treatAsOATime;

        #endregion

        #region Constructors

        internal LinearAxis(bool vertical)
        {
            this.vertical = vertical;
            autoScale = true;
            display = true;
        }

        #endregion

        #region Internal Methods

        internal void ClearData(bool treatAsOATime)
        {
            this.treatAsOATime = treatAsOATime;
            hasData = false;
        }

        /// <summary>
        /// The first value after ClearData sets both ends of the range; each later value only
        /// widens it.
        /// </summary>
        internal void AddData(double value)
        {
            if (!hasData || value < dataMin)
                dataMin = value;
            if (!hasData || value > dataMax)
                dataMax = value;
            hasData = true;
        }

        internal void Scale()
        {
            CalcPlotLimits();
        }

        internal float ValueToDevice(double value, RectangleF deviceLimits)
        {
            return RangeFractionToDevice((value - plotMin) / (plotMax - plotMin), deviceLimits);
        }

        #endregion

        #region AbstractAxis Members

        protected override void CalcPlotLimits()
        {
            double low = autoScale ? dataMin : plotMin;
            double high = autoScale ? dataMax : plotMax;
            // A range with no width (one value, or equal fixed limits) is widened by half a unit
            // each way, so 5..5 becomes 4.5..5.5 and the step below is not zero.
            if (high <= low)
            {
                low -= 0.5;
                high += 0.5;
            }

            // Picks the round step of 1, 2, 5 or 10 times a power of ten that is at least the raw
            // step. Example with five ticks on 3..47: the raw step is 8.8, the magnitude 1 and the
            // normal 8.8, so the step is 10. Auto scaling then gives plot limits 0..50 and a tick
            // start of 0.
            double rawStep = (high - low) / NumberOfTicks;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(rawStep)));
            double normal = rawStep / magnitude;
            tickStep = (normal <= 1 ? 1 : normal <= 2 ? 2 : normal <= 5 ? 5 : 10) * magnitude;

            if (autoScale)
            {
                plotMin = Math.Floor(low / tickStep) * tickStep;
                plotMax = Math.Ceiling(high / tickStep) * tickStep;
            }
            // The first tick is the first multiple of the step at or above plotMin, so fixed
            // limits that are not step multiples still get round ticks.
            tickStart = Math.Ceiling(plotMin / tickStep) * tickStep;

            // OA time values are days, so a step of a day or more shows dates and a shorter one
            // shows clock times. Otherwise the decimals follow the step: 10 gives F0, 0.2 gives F1
            // and 0.05 gives F2.
            if (treatAsOATime)
                tickFormat = tickStep >= 1 ? "yyyy-MM-dd" : "HH:mm:ss";
            else
                tickFormat = "F" + Math.Max(0, -(int)Math.Floor(Math.Log10(tickStep)));
        }

        internal override float MeasureLabels(Graphics g, Font labelFont)
        {
            float lineHeight = labelFont.GetHeight(g);
            // A horizontal axis reserves room below the data area for the tick, one line of labels
            // and one line of title, whether or not a title is shown.
            if (!vertical)
                return 2 * lineHeight + tickLength;

            float widest = 0;
            foreach (double tick in Ticks())
                widest = Math.Max(widest, g.MeasureString(Label(tick), labelFont).Width);
            // A vertical axis needs the tick, the widest label, a line for the rotated title where
            // there is one, and four units of padding. DrawAxis uses this same width again to
            // place that title.
            return tickLength + widest + (AxisTitle == null ? 0 : lineHeight) + 4;
        }

        protected override float RangeFractionToDevice(double frac, RectangleF deviceLimits)
        {
            // Device Y grows downward, so a vertical axis measures its fraction up from the bottom
            // edge.
            if (vertical)
                return (float)(deviceLimits.Bottom - frac * deviceLimits.Height);
            return (float)(deviceLimits.Left + frac * deviceLimits.Width);
        }

        internal override void DrawAxis(Graphics g, Font labelFont, Brush foreColorBrush, Pen foreColorPen, RectangleF dataArea)
        {
            float lineHeight = labelFont.GetHeight(g);
            StringFormat format = new StringFormat(StringFormatFlags.NoWrap);
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = vertical ? StringAlignment.Far : StringAlignment.Center;

            if (vertical)
                g.DrawLine(foreColorPen, dataArea.Left, dataArea.Top, dataArea.Left, dataArea.Bottom);
            else
                g.DrawLine(foreColorPen, dataArea.Left, dataArea.Bottom, dataArea.Right, dataArea.Bottom);

            foreach (double tick in Ticks())
            {
                float at = ValueToDevice(tick, dataArea);
                if (vertical)
                {
                    g.DrawLine(foreColorPen, dataArea.Left - tickLength, at, dataArea.Left, at);
                    g.DrawString(Label(tick), labelFont, foreColorBrush,
                        new PointF(dataArea.Left - tickLength, at), format);
                }
                else
                {
                    g.DrawLine(foreColorPen, at, dataArea.Bottom, at, dataArea.Bottom + tickLength);
                    g.DrawString(Label(tick), labelFont, foreColorBrush,
                        new PointF(at, dataArea.Bottom + tickLength + lineHeight / 2), format);
                }
            }

            string axisTitle = AxisTitle;
            if (axisTitle == null)
                return;
            format.Alignment = StringAlignment.Center;
            if (!vertical)
            {
                g.DrawString(axisTitle, labelFont, foreColorBrush,
                    new PointF(dataArea.X + dataArea.Width / 2, dataArea.Bottom + tickLength + 1.5f * lineHeight), format);
                return;
            }
            // The vertical title is drawn turned a quarter anticlockwise about a point half a line
            // inside the outer edge of the label area. The graphics state is saved and restored so
            // the transform does not carry into later drawing.
            GraphicsState state = g.Save();
            g.TranslateTransform(dataArea.Left - MeasureLabels(g, labelFont) + lineHeight / 2, dataArea.Y + dataArea.Height / 2);
            g.RotateTransform(-90);
            g.DrawString(axisTitle, labelFont, foreColorBrush, new PointF(0, 0), format);
            g.Restore(state);
        }

        #endregion

        #region Private Members

        // The name alone where there are no units.
        private string AxisTitle
        {
            get
            {
                // With units, the base class's Title is used. Without units, the name alone is
                // used, or null when the name is empty too, which also drops the title's room in
                // MeasureLabels.
                if (string.IsNullOrEmpty(units))
                    return string.IsNullOrEmpty(name) ? null : name;
                return Title;
            }
        }

        private IEnumerable<double> Ticks()
        {
            // Steps on while within plotMax plus a thousandth of a step, so rounding error in the
            // sum does not drop a tick lying on plotMax.
            for (int i = 0; tickStart + i * tickStep <= plotMax + tickStep / 1000; i++)
                yield return tickStart + i * tickStep;
        }

        private string Label(double tick)
        {
            if (treatAsOATime)
                return DateTime.FromOADate(tick).ToString(tickFormat);
            return tick.ToString(tickFormat);
        }

        #endregion
    }
}
