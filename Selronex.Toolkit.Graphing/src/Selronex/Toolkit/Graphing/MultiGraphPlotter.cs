/*
 * Plots several data traces against one shared X axis, with either one shared Y axis
 * (combineYAxes) or one Y axis per trace drawn in that trace's colour. AutoScaleAll must run
 * first: it fills the axes from the traces' points and builds traceYAxes, one per trace in trace
 * order, which DrawYAxes and DrawDataTraces then index by trace number. GetYAxisWidth reports the
 * room the shown Y axes need to the left of the data area. DrawDataTraces draws the X axis, then
 * each trace clipped to the data area.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // class MultiGraphPlotter: several traces against one X axis, on one
    // shared Y axis (CombineYAxes) or on a Y axis each
    // ---------------------------------------------------------------------- 
    public partial class MultiGraphPlotter
    {
        #region Private Members

        private LinearAxis xAxis;
        private LinearAxis yAxis;
        private List<LinearAxis> traceYAxes;

        #endregion

        #region Constructors

        public MultiGraphPlotter()
        {
            traces = new DataTraces();
            xAxis = new LinearAxis(false);
            yAxis = new LinearAxis(true);
            traceYAxes = new List<LinearAxis>();
        }

        #endregion

        #region AbstractGraphPlotter Members

        protected override void AutoScaleAll()
        {
            // The X axis labels its ticks as times if any trace asks for that.
            bool timeAxis = false;
            for (int i = 0; i < traces.Count; i++)
                timeAxis |= traces[i].TreatXAsOATime;

            xAxis.ClearData(timeAxis);
            yAxis.ClearData(false);
            traceYAxes.Clear();

            for (int i = 0; i < traces.Count; i++)
            {
                DataTrace trace = traces[i];
                LinearAxis traceAxis = yAxis;
                // With separate axes, each trace gets its own vertical axis named after it, so its
                // Y range is its own.
                if (!combineYAxes)
                {
                    traceAxis = new LinearAxis(true);
                    traceAxis.Name = trace.Name;
                    traceYAxes.Add(traceAxis);
                }
                for (int j = 0; j < trace.Count; j++)
                {
                    xAxis.AddData(trace[j].X);
                    traceAxis.AddData(trace[j].Y);
                }
            }

            // Only the X axis is checked: it receives every point of every trace, so it is empty
            // only when no trace has points.
            if (!xAxis.HasData)
                throw new EmptyDataSetException("There is no data to plot.");

            xAxis.Scale();
            yAxis.Scale();
            // A trace with no points keeps an unscaled axis; its HasData check leaves it out of
            // the width and the drawing.
            foreach (LinearAxis traceAxis in traceYAxes)
                if (traceAxis.HasData)
                    traceAxis.Scale();
        }

        protected override float GetYAxisWidth(Graphics g)
        {
            float width = 0;
            foreach (LinearAxis axis in DisplayedYAxes())
                width += axis.MeasureLabels(g, labelFont);
            return width;
        }

        protected override void DrawYAxes(Graphics g, RectangleF full, RectangleF data)
        {
            if (combineYAxes)
            {
                if (yAxis.Display && yAxis.HasData)
                    yAxis.DrawAxis(g, labelFont, foreColorBrush, foreColorPen, data);
                return;
            }

            RectangleF axisArea = data;
            for (int i = 0; i < traces.Count; i++)
            {
                LinearAxis axis = traceYAxes[i];
                if (!axis.Display || !axis.HasData)
                    continue;
                using (Brush traceBrush = new SolidBrush(traces[i].Color))
                using (Pen tracePen = new Pen(traces[i].Color))
                    axis.DrawAxis(g, labelFont, traceBrush, tracePen, axisArea);
                // Each drawn axis moves the next one left by its own label width, so per-trace
                // axes stand side by side outward from the data area in trace order. A vertical
                // axis reads only the left edge, top and height, so the width is left as it is.
                axisArea.X -= axis.MeasureLabels(g, labelFont);
            }
        }

        protected override void DrawDataTraces(Graphics g, RectangleF data)
        {
            if (xAxis.Display)
                xAxis.DrawAxis(g, labelFont, foreColorBrush, foreColorPen, data);

            // The X axis is drawn below the data area before clipping; the clip keeps points
            // beyond fixed plot limits off the axes.
            g.SetClip(data);
            for (int i = 0; i < traces.Count; i++)
            {
                DataTrace trace = traces[i];
                LinearAxis axis = combineYAxes ? yAxis : traceYAxes[i];
                if (trace.Count == 0)
                    continue;

                PointF[] points = new PointF[trace.Count];
                for (int j = 0; j < trace.Count; j++)
                    points[j] = new PointF(xAxis.ValueToDevice(trace[j].X, data),
                                           axis.ValueToDevice(trace[j].Y, data));

                using (Pen pen = trace.Pen)
                using (Brush brush = trace.Brush)
                {
                    // Bars rise from zero clamped into the plot range: for 10..50 the baseline is
                    // 10, for -20..30 it is 0, and for -50..-10 it is -10.
                    if (trace.TraceStyle == PlotStyle.Bars)
                        DrawBars(g, pen, brush, trace.XPlacement, points,
                            axis.ValueToDevice(Math.Max(axis.PlotMin, Math.Min(0, axis.PlotMax)), data), data);
                    else if (trace.TraceStyle == PlotStyle.Line && points.Length > 1)
                        g.DrawLines(pen, points);
                    else
                    {
                        // A Line trace with a single point also ends up here and is shown as a
                        // circle of radius two plus the trace width.
                        float r = 2 + trace.Width;
                        foreach (PointF p in points)
                            g.DrawEllipse(pen, p.X - r, p.Y - r, 2 * r, 2 * r);
                    }
                }
            }
            g.ResetClip();
        }

        #endregion

        #region Private Methods

        private IEnumerable<LinearAxis> DisplayedYAxes()
        {
            foreach (LinearAxis axis in combineYAxes ? new List<LinearAxis> { yAxis } : traceYAxes)
                if (axis.Display && axis.HasData)
                    yield return axis;
        }

        // Each bar reaches from its point to the next point (Left), from the
        // previous point (Right), or is as wide as the gap and centred on it.
        private static void DrawBars(Graphics g, Pen pen, Brush brush, XDataPlacement placement,
            PointF[] points, float baseline, RectangleF data)
        {
            for (int i = 0; i < points.Length; i++)
            {
                // after is the gap to the next point; for the last point it is the gap from the
                // previous one, and for a lone point a tenth of the data width. before is the gap
                // from the previous point, or after for the first point. Example, centred with X
                // at 100, 140 and 200: the bars span 80..120, 110..170 and 170..230.
                float after = i + 1 < points.Length ? points[i + 1].X - points[i].X
                    : i > 0 ? points[i].X - points[i - 1].X : data.Width / 10;
                float before = i > 0 ? points[i].X - points[i - 1].X : after;

                float left = placement == XDataPlacement.Left ? points[i].X
                    : placement == XDataPlacement.Right ? points[i].X - before
                    : points[i].X - after / 2;
                float width = placement == XDataPlacement.Right ? before : after;

                // The bar runs from the baseline to the point on whichever side the point lies, so
                // values below the baseline hang downward.
                RectangleF bar = new RectangleF(left, Math.Min(baseline, points[i].Y),
                    width, Math.Abs(baseline - points[i].Y));
                g.FillRectangle(brush, bar);
                g.DrawRectangle(pen, bar.X, bar.Y, bar.Width, bar.Height);
            }
        }

        #endregion
    }
}
