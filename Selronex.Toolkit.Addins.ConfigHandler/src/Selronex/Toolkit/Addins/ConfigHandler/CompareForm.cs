/*
 * Shows a form for comparing configuration sets, with a folder tree on the left, a comparison
 * panel filling the rest, and a bottom row with progress, Compare and Close. The form owns one
 * ComparisonLoader. Its progress events feed the progress display, and Compare hands the loader to
 * the comparison panel. Picking files in the tree replaces the sets shown.
 */
#region Using Directives

using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.CustomControls;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Logging;

#endregion Using Directives

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public class CompareForm : Form
    {
        #region Private Members

        /// <summary>
        /// Readonly, so it can be set only in a constructor and is never swapped afterwards.
        /// </summary>
        private readonly ILoggingService r_logging;
        /// <summary>
        /// Readonly. The form keeps one loader for its whole lifetime.
        /// </summary>
        private readonly ComparisonLoader r_comparisonLoader;

        #endregion Private Members

        #region Designer Members

        private IContainer components;
        private Panel panelMain;
        private FolderTreePanel folderTreePanel;
        private ComparisonPanel comparisonPanel;
        private ProgressDisplay progressDisplay;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelButtons;
        private Button buttonCompare;
        private Button buttonClose;

        #endregion Designer Members

        /// <summary>
        /// Compares the sets given (the pad's selection); choosing a folder in the tree lists its
        /// sets instead. Compare runs the comparison, reporting progress below.
        /// </summary>
        public CompareForm(ILoggingService logging, List<string> sets, string rootPath)
        {
            // Assigned before InitializeComponent, which passes r_logging to the tree and
            // comparison panels; assigning it later would hand them null.
            r_logging = logging;
            r_comparisonLoader = new ComparisonLoader(logging);
            InitializeComponent();
            // These handlers are attached after InitializeComponent, because the controls they use
            // are created there.
            r_comparisonLoader.Progress += (s, e) => progressDisplay.ShowProgress(e);
            folderTreePanel.FilesChanged += (s, e) => comparisonPanel.ShowSets(folderTreePanel.SelectedFiles);
            folderTreePanel.ShowFolders(rootPath);
            comparisonPanel.ShowSets(sets);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Fill panel is added before the Left-docked tree, so docking gives the tree its 200
        /// pixels and the comparison panel the rest.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            folderTreePanel = new FolderTreePanel(r_logging) { Name = "folderTreePanel", Dock = DockStyle.Left, Width = 200 };
            comparisonPanel = new ComparisonPanel(r_logging) { Name = "comparisonPanel", Dock = DockStyle.Fill };
            panelMain = new Panel { Name = "panelMain", Dock = DockStyle.Fill };
            panelMain.Controls.Add(comparisonPanel);
            panelMain.Controls.Add(folderTreePanel);
            progressDisplay = new ProgressDisplay { Name = "progressDisplay", Dock = DockStyle.Fill };
            buttonCompare = new Button { Name = "buttonCompare", Text = "Compare", AutoSize = true };
            buttonCompare.Click += (s, e) => comparisonPanel.Compare(r_comparisonLoader);
            buttonClose = new Button { Name = "buttonClose", Text = "Close", AutoSize = true };
            buttonClose.Click += (s, e) => Close();
            tableLayoutPanelButtons = new TableLayoutPanel { Name = "tableLayoutPanelButtons", Dock = DockStyle.Fill, AutoSize = true, ColumnCount = 3, RowCount = 1 };
            tableLayoutPanelButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelButtons.Controls.Add(progressDisplay, 0, 0);
            tableLayoutPanelButtons.Controls.Add(buttonCompare, 1, 0);
            tableLayoutPanelButtons.Controls.Add(buttonClose, 2, 0);
            tableLayoutPanelMain = new TableLayoutPanel { Name = "tableLayoutPanelMain", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanelMain.Controls.Add(panelMain, 0, 0);
            tableLayoutPanelMain.Controls.Add(tableLayoutPanelButtons, 0, 1);
            Name = "CompareForm";
            Text = "Compare";
            ClientSize = new System.Drawing.Size(900, 600);
            Controls.Add(tableLayoutPanelMain);
        }
    }
}
