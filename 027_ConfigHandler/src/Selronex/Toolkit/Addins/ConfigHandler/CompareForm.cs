#region Using Directives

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
    }
}
