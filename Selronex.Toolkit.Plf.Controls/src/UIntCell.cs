using System;
using System.Windows.Forms;
using Selronex.Toolkit.CustomControls;

/// <summary>
/// An Unsigned Integer (i.e. uint) DataGridViewCell.
/// </summary>
internal sealed class UIntCell : DataGridViewTextBoxCell
{
    #region Fields
    private uint minValue;
    private uint maxValue;
    #endregion
    #region Properties
    /// <summary>
    /// The minimum value the grid will accept.
    /// </summary>
    public uint MinValue { get { return this.minValue; } }
    /// <summary>
    /// The maximum value the grid will accept.
    /// </summary>
    public uint MaxValue { get { return this.maxValue; } }

    /// <summary>
    /// The kind of object this cell represents.
    /// </summary>
    public override Type ValueType { get { return typeof(UInt32); } }
    #endregion
}
