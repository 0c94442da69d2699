/*
 * Shows a list of set names on the left and, on the right, a comparison panel over a field grid.
 * The control keeps the full paths of the listed sets, so ShowSets must be called before Compare,
 * which hands those paths and a loader to the comparison panel. Choosing a comparison in that
 * panel fills the grid with its per-field comparisons through the SelectionChanged handler wired
 * in the constructor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;

internal class ComparisonPanel : UserControl
{
    #region [==== Member Variables  ====]

    private readonly ILoggingService loggingService;
    private IContainer components;
    private ConfigGridControl gridControl;
    private MessageComparisonPanel setComparer;
    private SplitContainer splitContainer;
    private ListBox setListBox;
    private Label titleLabel;
    private TableLayoutPanel mainLayoutPanel;
    private TableLayoutPanel headerLayoutPanel;

    #endregion

    public int SplitterDistance { get; set; }

    /// <summary>
    /// The sets listed on the left; the configurations compared across them on the right, and
    /// the fields of the selected one below.
    /// </summary>
    public ComparisonPanel(ILoggingService logging)
    {
        loggingService = logging;
        components = new Container();
        titleLabel = new Label { Name = "titleLabel", Text = "Compare", AutoSize = true };
        setListBox = new ListBox { Name = "setListBox", Dock = DockStyle.Fill };
        setComparer = new MessageComparisonPanel(logging) { Name = "setComparer", Dock = DockStyle.Fill };
        gridControl = new ConfigGridControl(logging) { Name = "gridControl", Dock = DockStyle.Bottom, Height = 150 };
        // When nothing is selected, SelectedComparison is null and the grid receives an empty
        // list, which clears it instead of leaving stale rows.
        setComparer.SelectionChanged += (s, e) =>
            gridControl.ShowComparisons(setComparer.SelectedComparison?.CompareFields() ?? new List<System.Tuple<StringComparison, string>>());
        splitContainer = new SplitContainer { Name = "splitContainer", Dock = DockStyle.Fill };
        splitContainer.Panel1.Controls.Add(setListBox);
        splitContainer.Panel2.Controls.Add(setComparer);
        // The grid is docked to the bottom at 150 pixels high and the comparer fills the rest of
        // Panel2, so the field view sits under the comparison list.
        splitContainer.Panel2.Controls.Add(gridControl);
        headerLayoutPanel = new TableLayoutPanel { Name = "headerLayoutPanel", AutoSize = true, Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 1 };
        headerLayoutPanel.Controls.Add(titleLabel, 0, 0);
        mainLayoutPanel = new TableLayoutPanel { Name = "mainLayoutPanel", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
        // The header row takes only the height its label needs; the second row takes the rest of
        // the height for the split view.
        mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        mainLayoutPanel.Controls.Add(headerLayoutPanel, 0, 0);
        mainLayoutPanel.Controls.Add(splitContainer, 0, 1);
        Controls.Add(mainLayoutPanel);
    }

    /// <summary>
    /// The full paths of the sets listed.
    /// </summary>
    public List<string> Sets { get; private set; } = new List<string>();

    /// <summary>
    /// Lists the sets by name.
    /// </summary>
    public void ShowSets(List<string> sets)
    {
        // Sets keeps the full paths while the list box shows only the names, in the same order.
        // For example, a path ending in Set1.cfg is listed as Set1.
        Sets = sets;
        setListBox.Items.Clear();
        setListBox.Items.AddRange(sets.Select(Path.GetFileNameWithoutExtension).ToArray());
    }

    /// <summary>
    /// Compares the sets listed.
    /// </summary>
    public void Compare(ComparisonLoader loader)
    {
        // The comparison runs over the paths stored by the last ShowSets call. An empty list is
        // passed on as it is if ShowSets was never called.
        setComparer.Compare(loader, Sets);
    }
}
