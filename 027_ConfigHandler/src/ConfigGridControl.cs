#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;

#endregion Using Directives

/// <summary>
/// User control showing name, value and units columns in a single grid.
/// </summary>
internal class ConfigGridControl : UserControl
{
    #region Private Members

    private readonly ILoggingService r_logging;

    #endregion Private Members

    #region Designer Members

    private IContainer components;
    private DataGridView dataGridView;
    private DataGridViewTextBoxColumn columnName;
    private DataGridViewTextBoxColumn columnValue;
    private DataGridViewTextBoxColumn columnUnits;

    #endregion Designer Members
}
