/*
 * Displays compared configuration values in a read-only, three-column grid that is built in code.
 * The constructor creates the columns and the grid and docks the grid to fill the control.
 * ShowComparisons then replaces every row. It takes the name, display value and colours from each
 * tuple's first item and the units text from its second.
 */
#region Using Directives

using System;
using System.Collections.Generic;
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

    public ConfigGridControl(ILoggingService logging)
    {
        r_logging = logging;
        components = new Container();
        columnName = new DataGridViewTextBoxColumn { Name = "columnName", HeaderText = "Name" };
        columnValue = new DataGridViewTextBoxColumn { Name = "columnValue", HeaderText = "Value" };
        columnUnits = new DataGridViewTextBoxColumn { Name = "columnUnits", HeaderText = "Units" };
        // With no add row and no row headers, the grid shows only what ShowComparisons puts in;
        // Fill mode shares the width among the three columns.
        dataGridView = new DataGridView
        {
            Name = "dataGridView",
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };
        // This order sets the cell order that Rows.Add relies on in ShowComparisons: name, value,
        // units.
        dataGridView.Columns.AddRange(columnName, columnValue, columnUnits);
        Controls.Add(dataGridView);
    }

    /// <summary>
    /// Shows one row per compared value with its units, coloured by its result.
    /// </summary>
    public void ShowComparisons(List<Tuple<StringComparison, string>> rows)
    {
        // Clearing first means each call shows only the list given; an empty list leaves the grid
        // empty.
        dataGridView.Rows.Clear();
        foreach (Tuple<StringComparison, string> row in rows)
        {
            // Rows.Add returns the new row's index, which is used to colour that row.
            int index = dataGridView.Rows.Add(row.Item1.Name, row.Item1.DisplayValue, row.Item2);
            dataGridView.Rows[index].DefaultCellStyle.BackColor = row.Item1.GetBackColor();
            dataGridView.Rows[index].DefaultCellStyle.ForeColor = row.Item1.GetForeColor();
        }
    }
}
