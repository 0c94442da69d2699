/*
 * Base for graph axes. It keeps the data range, plot range, autoscale and display switches, name,
 * units and tick settings in protected fields that subclasses fill. Subclasses supply plot-limit
 * calculation, label measurement, mapping of a range fraction to a device coordinate, and axis
 * drawing. DataMin, DataMax and HasData have no setters here, so only derived classes change them.
 */
using System.Drawing;

namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // class AbstractAxis
    // ---------------------------------------------------------------------- 
    public abstract class AbstractAxis
    {
        #region Protected Members

        protected double dataMin;
        protected double dataMax;
        protected double plotMin;
        protected double plotMax;
        protected bool autoScale;
        protected bool display;
        protected bool hasData;
        protected string name;
        protected string units;
        protected double tickStart;
        protected double tickStep;
        protected string tickFormat;

        protected abstract void CalcPlotLimits();
        internal abstract float MeasureLabels(Graphics g, Font labelFont);
        protected abstract float RangeFractionToDevice(double frac, RectangleF deviceLimits);
        internal abstract void DrawAxis(Graphics g, Font labelFont, Brush foreColorBrush, Pen foreColorPen, RectangleF dataArea);

        #endregion

        #region Public Properties

        public double DataMin
        {
            get { return dataMin; }
        }
        public double DataMax
        {
            get { return dataMax; }
        }
        public double PlotMin
        {
            get { return plotMin; }
            set { plotMin = value; }
        }
        public double PlotMax
        {
            get { return plotMax; }
            set { plotMax = value; }
        }
        public bool AutoScale
        {
            get { return autoScale; }
            set { autoScale = value; }
        }
        public bool Display
        {
            get { return display; }
            set { display = value; }
        }
        public bool HasData
        {
            get { return hasData; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Units
        {
            get { return units; }
            set { units = value; }
        }
        public string Title
        {
            // Name and units are joined with bracket padding. For example, "Speed" and "km/h" give
            // "Speed [ km/h ]", and null units give "Speed [  ]" because string concatenation
            // treats null as empty.
            get { return name + " [ " + units + " ]"; }
        }

        /// <summary>
        /// Ten ticks by default. Being virtual, a derived axis can return another count.
        /// </summary>
        protected virtual int NumberOfTicks
        {
            get { return 10; }
        }

        #endregion
    }
}
