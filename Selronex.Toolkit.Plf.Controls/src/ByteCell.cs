using System;
using System.Windows.Forms;
using Selronex.Toolkit.CustomControls;

/// <summary>
/// An 8-bit DataGridViewCell.
/// </summary>
internal sealed class ByteCell : DataGridViewTextBoxCell
{
    #region Fields
    private byte minimum;
    private byte maximum;
    #endregion
    #region Properties
    /// <summary>
    /// The minimum value the grid will accept.
    /// </summary>
    public byte Minimum { get { return this.minimum; } }
    /// <summary>
    /// The maximum value the grid will accept.
    /// </summary>
    public byte Maximum { get { return this.maximum; } }

    /// <summary>
    /// The kind of object this cell represents.
    /// </summary>
    public override Type ValueType { get { return typeof(Byte); } }
    #endregion
}
