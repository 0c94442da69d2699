using System;
using System.Collections.Generic;
using System.Drawing;

namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // class DataTrace
    // ---------------------------------------------------------------------- 
    public class DataTrace
    {
        #region Private Members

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
            get { throw new NotSupportedException(); }
        }
        public float Width
        {
            get { return width; }
            set { width = value; }
        }
        public Brush Brush
        {
            get { throw new NotSupportedException(); }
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
            get { return points.Values[index]; }
        }

        #endregion
    }
}
