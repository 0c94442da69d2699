using System;
using System.Windows.Forms;
using Selronex.Toolkit.CustomControls;

/// <summary>
/// An Integer (Int 32) DataGridViewCell.
/// </summary>
internal sealed class IntCell : DataGridViewTextBoxCell
{
    #region Fields
    private int minValue;
    private int maxValue;
    #endregion
    #region Properties
    /// <summary>
    /// The minimum value the grid will accept.
    /// </summary>
    public int MinValue { get { return this.minValue; } }
    /// <summary>
    /// The maximum value the grid will accept.
    /// </summary>
    public int MaxValue { get { return this.maxValue; } }
    /// <summary>
    /// The kind of object this cell represents.
    /// </summary>
    public override Type ValueType { get { return typeof(Int32); } }
    #endregion
}
