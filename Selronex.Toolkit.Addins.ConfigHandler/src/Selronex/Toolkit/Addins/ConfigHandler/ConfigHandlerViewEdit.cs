/*
 * View and edit form for configuration sets. It can hold a set group (ConfigSetMulti) and a single
 * set, and tracks the view mode and the current row. It prints through a ConfigPrintDocument and a
 * text table, and has flags for byte and blob values changed by code and for whether offsets
 * apply. Its controls are a product grid and an item grid, a ConfigViewer, edit, save, print,
 * export, compare and close buttons, and a refresh timer. The header constants give the product
 * table texts and the technical view texts.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Common;

#endregion Using Directives

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1642:ConstructorSummaryDocumentationMustBeginWithStandardText", Justification = "<Pending>")]
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1649:FileHeaderFileNameDocumentationMustMatchTypeName", Justification = "<Pending>")]
    public partial class ConfigHandlerViewEdit : Form
    {
        #region Private Enums

        /// <summary>
        /// Six modes valued 0 to 5. Default is zero, so m_currentFormState starts as Default until
        /// the form assigns a mode.
        /// </summary>
        private enum ViewMode
        {
            Default = 0,
            Summary = 1,
            Detailed = 2,
            Editing = 3,
            Comparing = 4,
            Exporting = 5
        }

        #endregion Private Enums

        #region Private Members

        private ConfigSetMulti m_configSetMulti;
        private ConfigSetSingle m_configSetSingle;
        private ViewMode m_currentFormState;
        private string m_tableToPrint;
        private int m_currentRow;
        private bool m_byteValueChangedByCode;
        private bool m_blobValueChangedByCode;
        /// <summary>
        /// Starts false, as a bool field does, until code sets it.
        /// </summary>
        private bool m_useOffset;
        /// <summary>
        /// Both services are readonly and can be set only in a constructor.
        /// </summary>
        private readonly ILoggingService r_loggingService;
        private readonly ILicenceService r_licenceService;
        /// <summary>
        /// Print document built from ConfigDataSection lists. It is null until assigned.
        /// </summary>
        private ConfigPrintDocument m_cfPrinter;

        // Product names
        private const string kPumpSet = "PUMP-SET";

        /// <summary>
        /// Same line break as MainForm's kCrLf, kept as a separate constant.
        /// </summary>
        private const string kCrLf = "\r\n";

        // Table type for print
        private const int kUseNetDataGridView = 0;

        // Product type header name
        private const string kTableDataProductName = @"Product";

        /// <summary>
        /// Header texts for the product table, next to kTableDataProductName.
        /// </summary>
        private const string kTableDataNumItems = @"Num Items";
        private const string kTableDataOffset = @"Offset";

        // Technical view headers
        private const string kTDataConfigItem = @"Configuration Item";

        /// <summary>
        /// Technical view column headers that follow kTDataConfigItem: parameter and config IDs,
        /// then attribute name, value and units.
        /// </summary>
        private const string kTDataParamID = @"Param ID";
        private const string kTDataConfigID = @"Config ID";
        private const string kTDataAttrName = @"Attribute Name";
        private const string kTDataValue = @"Value";
        private const string kTDataUnits = @"Units";

        #endregion Private Members

        #region Designer Members

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelMain;
        private TableLayoutPanel tableLayoutPanelButtons;
        private SplitContainer splitContainer;
        private Label labelTitle;
        private TableLayoutPanel tableLayoutPanelLeft;
        private TableLayoutPanel tableLayoutPanelRight;
        private ConfigViewer configViewer;
        private Button buttonEdit;
        private DataGridView dataGridViewProducts;
        private Button buttonSave;
        private Button buttonPrint;
        private Button buttonExport;
        /// <summary>
        /// A Windows Forms timer, so its Tick handler runs on the UI thread.
        /// </summary>
        private Timer timerRefresh;
        private Button buttonCompare;
        private DataGridView dataGridViewItems;
        private Button buttonClose;

        #endregion Designer Members
    }
}
