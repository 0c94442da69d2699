using Selronex.Toolkit.Logging;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Shows the field-by-field comparison of two messages; comparison runs on a worker thread.
/// </summary>
internal class MessageComparisonPanel : UserControl
{
    #region member

    private readonly ILoggingService _logging;
    /// <summary>
    /// Guards against starting a second comparison while one is running.
    /// </summary>
    private bool _isComparing;
    private List<MessageComparison> _comparisons;
    /// <summary>
    /// Grid updates made from this thread must be marshalled to the UI thread.
    /// </summary>
    private Thread _compareThread;
    private MessageComparison _selectedComparison;

    #endregion

    #region components

    private System.ComponentModel.IContainer components;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private DataGridView dgv_Compare;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private DataGridViewTextBoxColumn col_Name;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private DataGridViewTextBoxColumn col_First;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private DataGridViewTextBoxColumn col_Second;
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Derived from WinForms designer")]
    private DataGridViewTextBoxColumn col_Result;

    #endregion

    #region Properties

    /// <summary>
    /// Null until the user selects a row.
    /// </summary>
    public MessageComparison SelectedComparison => _selectedComparison;

    #endregion

    #region events

    public event EventHandler<EventArgs> SelectionChanged;

    #endregion
}
