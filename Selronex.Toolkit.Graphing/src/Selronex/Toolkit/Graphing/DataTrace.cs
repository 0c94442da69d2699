/*
 * One named series whose points are kept in a SortedList keyed by X, together with its drawing
 * style. Add merges points that share an X, and the integer indexer returns points in ascending X
 * order. Pen and Brush create new GDI+ objects on every read, which the caller must dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // class DataTrace
    // ---------------------------------------------------------------------- 
    public class DataTrace
    {
        #region Private Members

        /// <summary>
        /// One entry per distinct X value.
        /// </summary>
        private SortedList<double, DataPoint> points;
        private string name;
        private float width;

        private XDataPlacement xPlacement;
        private PlotStyle traceStyle;
        private Color color;

        private LineStyle lineStyle;
        private bool treatXAsOATime;

        private const float defaultWidth = 1;
        private const float defaultColourValue = 3;

        private const float defaultBrushColourValue = 3;

        #endregion

        #region Constructors

        public DataTrace(string name)
        {
            this.name = name;
            points = new SortedList<double, DataPoint>();
            width = defaultWidth;
        }

        #endregion

        #region Public Methods

        // A point at an X already held replaces that point's Y.
        public void Add(DataPoint point)
        {
            // The stored point keeps its identity and takes the new Y, so the passed object is not
            // kept. For example, adding (2, 5) then (2, 7) leaves one point with Y 7.
            if (points.ContainsKey(point.X))
                points[point.X].Y = point.Y;
            else
                points.Add(point.X, point);
        }

        #endregion

        #region Public Properties

        public XDataPlacement XPlacement
        {
            get { return xPlacement; }
            set { xPlacement = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public PlotStyle TraceStyle
        {
            get { return traceStyle; }
            set { traceStyle = value; }
        }
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }
        public LineStyle LineStyle
        {
            get { return lineStyle; }
            set { lineStyle = value; }
        }
        public Pen Pen
        {
            // The LineStyle value is cast straight to DashStyle, so its numbering must match
            // DashStyle's.
            get { return new Pen(color, width) { DashStyle = (DashStyle)lineStyle }; }
        }
        public float Width
        {
            get { return width; }
            set { width = value; }
        }
        public Brush Brush
        {
            // The fill alpha is 255 / 3 = 85, about one third opaque, in the trace colour.
            get { return new SolidBrush(Color.FromArgb((int)(255 / defaultBrushColourValue), color)); }
        }
        public bool TreatXAsOATime
        {
            get { return treatXAsOATime; }
            set { treatXAsOATime = value; }
        }
        public int Count
        {
            get { return points.Count; }
        }
        public DataPoint this[int index]
        {
            // Index 0 is the point with the smallest X.
            get { return points.Values[index]; }
        }

        #endregion
    }
}
