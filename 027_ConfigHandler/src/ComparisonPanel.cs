using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;

/// <summary>
/// Panel that shows the list of sets next to the comparison grid.
/// </summary>
internal class ComparisonPanel : UserControl
{
    #region [==== Member Variables  ====]

    private readonly ILoggingService loggingService;
    private IContainer components;
    private ConfigGridControl gridControl;
    private ci setComparer;
    private SplitContainer splitContainer;
    private ListBox setListBox;
    private Label titleLabel;
    private TableLayoutPanel mainLayoutPanel;
    private TableLayoutPanel headerLayoutPanel;

    #endregion

    public int SplitterDistance { get; set; }
}
