/*
 * A grid panel that shows the result of comparing configuration sets. Compare runs the loader on a
 * background thread and hands its comparisons back to the UI thread with BeginInvoke. There
 * ShowComparisons fills one row per comparison and keeps the comparison object in the row's Tag.
 * OnRowSelected reads that Tag into SelectedComparison and raises SelectionChanged, and the
 * _isComparing flag keeps a second comparison from starting while one runs.
 */
using Selronex.Toolkit.Logging;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

internal class MessageComparisonPanel : UserControl
{
    #region member

    private readonly ILoggingService _logging;
    private bool _isComparing;
    private List<MessageComparison> _comparisons;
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

    public MessageComparison SelectedComparison => _selectedComparison;

    #endregion

    #region events

    public event EventHandler<EventArgs> SelectionChanged;

    #endregion

    public MessageComparisonPanel(ILoggingService logging)
    {
        _logging = logging;
        components = new System.ComponentModel.Container();
        col_Name = new DataGridViewTextBoxColumn { Name = "col_Name", HeaderText = "Name" };
        col_First = new DataGridViewTextBoxColumn { Name = "col_First", HeaderText = "First" };
        col_Second = new DataGridViewTextBoxColumn { Name = "col_Second", HeaderText = "Second" };
        col_Result = new DataGridViewTextBoxColumn { Name = "col_Result", HeaderText = "Result" };
        // Built in code: read-only, with no new-row line and one full row selected at a time, so
        // CurrentRow names at most one comparison.
        dgv_Compare = new DataGridView
        {
            Name = "dgv_Compare",
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };
        dgv_Compare.Columns.AddRange(col_Name, col_First, col_Second, col_Result);
        // Also fires while ShowComparisons clears and adds rows, not only on user clicks.
        dgv_Compare.SelectionChanged += (s, e) => OnRowSelected();
        Controls.Add(dgv_Compare);
    }

    /// <summary>
    /// Loads and compares the sets on a worker thread, then shows one row per configuration
    /// with its values in the first two sets and the result. Ignored while a comparison runs.
    /// </summary>
    public void Compare(ComparisonLoader loader, List<string> setPaths)
    {
        // A call made while a comparison runs returns at once; its setPaths are dropped, not
        // queued.
        if (_isComparing)
        {
            return;
        }
        _isComparing = true;
        _compareThread = new Thread(() =>
        {
            try
            {
                loader.Load(setPaths);
                // Written on the worker thread and read by ShowComparisons on the UI thread once
                // BeginInvoke's message is handled.
                _comparisons = loader.Comparisons;
                // BeginInvoke needs the control's window handle. Without one it throws, the catch
                // logs it, and no rows are shown.
                BeginInvoke(new MethodInvoker(ShowComparisons));
            }
            catch (Exception ex)
            {
                _logging?.Error(GetType(), "Comparison failed", ex);
            }
            finally
            {
                // Cleared whether the load succeeded or failed, so a failed load does not block
                // later calls.
                _isComparing = false;
            }
        }) { IsBackground = true };
        _compareThread.Start();
    }

    private void ShowComparisons()
    {
        // Clearing also empties the selection, so a run with no comparisons leaves
        // SelectedComparison null.
        dgv_Compare.Rows.Clear();
        foreach (MessageComparison comparison in _comparisons)
        {
            int index = dgv_Compare.Rows.Add(comparison.Name, comparison.GetText(0), comparison.GetText(1), comparison.GetStatus());
            DataGridViewRow row = dgv_Compare.Rows[index];
            row.Tag = comparison;
            row.DefaultCellStyle.BackColor = comparison.GetBackColor();
            row.DefaultCellStyle.ForeColor = comparison.GetForeColor();
        }
        OnRowSelected();
    }

    /// <summary>
    /// Takes the current row's comparison as the selected one (also once the rows are shown, as the
    /// first row is made current before its comparison is set).
    /// </summary>
    private void OnRowSelected()
    {
        // No current row gives null; the as cast also gives null for a row whose Tag is not a
        // MessageComparison.
        _selectedComparison = dgv_Compare.CurrentRow?.Tag as MessageComparison;
        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }
}
