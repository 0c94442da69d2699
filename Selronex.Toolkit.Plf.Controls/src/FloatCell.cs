using System;
using System.Windows.Forms;
using Selronex.Toolkit.CustomControls;

/// <summary>
/// A Float DataGridViewCell.
/// </summary>
internal sealed class FloatCell : DataGridViewTextBoxCell
{
    #region Fields
    private float minValue;
    private float maxValue;
    private float resolution;
    #endregion
    #region Properties
    /// <summary>
    /// The minimum value the grid will accept.
    /// </summary>
    public float MinValue { get { return this.minValue; } }
    /// <summary>
    /// The maximum value the grid will accept.
    /// </summary>
    public float MaxValue { get { return this.maxValue; } }
    /// <summary>
    /// The resolution set on the cell.
    /// </summary>
    public float Resolution { get { return this.resolution; } internal set { this.resolution = value; } }

    /// <summary>
    /// The kind of object this cell represents.
    /// </summary>
    public override Type ValueType { get { return typeof(Single); } }
    #endregion
}
