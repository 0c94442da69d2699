using System;
using System.Windows.Forms;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// A kind of DataGridView cell which supports floating point data.
    /// </summary>
    public class DoubleCell : DataGridViewTextBoxCell
    {
        #region Fields
        private double min;
        private double max;
        private double resolution;
        #endregion
        #region Properties
        /// <summary>
        /// The minimum value the grid will accept.
        /// </summary>
        public double Min { get { return this.min; } internal set { this.min = value; } }
        /// <summary>
        /// The maximum value the grid will accept.
        /// </summary>
        public double Max { get { return this.max; } internal set { this.max = value; } }
        /// <summary>
        /// The resolution set on the cell.
        /// </summary>
        /// <remarks>Not used.</remarks>
        public double Resolution { get { return this.resolution; } internal set { this.resolution = value; } }

        /// <summary>
        /// The kind of object this cell represents.
        /// </summary>
        public override Type ValueType { get { return typeof(Double); } }
        #endregion
    }
}
