/*
 * Holds one graph point: a fixed X as a double and a settable Y. The DateTime constructor converts
 * X with ToOADate and keeps the original value in XAsOATime. The double constructor leaves
 * XAsOATime at its default.
 */
using System;

namespace Selronex.Toolkit.Graphing
{
    // ---------------------------------------------------------------------- 
    // class DataPoint
    // ---------------------------------------------------------------------- 
    public class DataPoint
    {
        #region Private Members

        private double x;
        private double y;

        #endregion

        #region Constructors

        public DataPoint(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// ToOADate gives days from the OLE Automation base as the whole part and the time of day
        /// as the fraction, so noon adds 0.5.
        /// </summary>
        public DataPoint(DateTime x, double y)
            : this(x.ToOADate(), y)
        {
            XAsOATime = x;
        }

        #endregion

        #region Public Properties

        public double X
        {
            get { return x; }
        }
        public double Y
        {
            get { return y; }
            // Y is settable so that an existing point can take a new value when another point
            // arrives at the same X.
            set { y = value; }
        }
        public DateTime XAsOATime
        {
            get;
            private set;
        }

        #endregion
    }
}
