/*
 * Holds the state of a form that lists transfer errors. Its fields are a title, the errors, and a
 * filter choosing which entries show. Its designer controls are an error grid, Close and Copy
 * buttons and a refresh timer.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;

#endregion Using Directives

internal partial class TransferErrorForm : Form
{
    #region Private Enums

    /// <summary>
    /// All is 0, so an unassigned filter shows every entry.
    /// </summary>
    private enum ErrorFilter
    {
        All = 0,
        Warnings = 1,
        Errors = 2
    }

    #endregion Private Enums

    #region Private Members

    private string m_title;
    private TransferErrors m_transferErrors;
    private ErrorFilter m_filter;

    #endregion Private Members

    #region Designer Members

    private IContainer components;
    private TableLayoutPanel tableLayoutPanel;
    private Button buttonClose;
    private DataGridView dataGridViewErrors;
    private Button buttonCopy;
    private Timer timerRefresh;

    #endregion Designer Members
}
