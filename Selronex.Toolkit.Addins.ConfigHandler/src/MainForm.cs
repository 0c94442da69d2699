/*
 * Main form for reading configuration items through an AbstractCommsCore and showing them in a
 * product grid and an item grid. Its fields track one acquisition: the current source and index,
 * timing of the start and last reply, the request code, and tallies of items read, failed,
 * unanswered, invalid and not present. They also hold retry and timeout counts, the grid row and
 * column in use, parameter, config, base and offset identifiers, and progress values. Alongside
 * these sit the collected configuration messages and set group, the output file name, and whether
 * data was saved. The constants fix the grid header texts, result texts and column positions.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Addins.ConfigHandler.Acquire;
using Selronex.Toolkit.CustomControls;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.MessageParser;

#endregion Using Directives

internal sealed partial class MainForm : Form
{
    #region Private Enums

    /// <summary>
    /// Forty-eight request codes, Command00 to Command47, each valued at its own number.
    /// m_requestCode holds the one in use, and a fresh form starts at Command00 (zero).
    /// </summary>
    private enum ConfigRequestCode
    {
        Command00 = 0,
        Command01 = 1,
        Command02 = 2,
        Command03 = 3,
        Command04 = 4,
        Command05 = 5,
        Command06 = 6,
        Command07 = 7,
        Command08 = 8,
        Command09 = 9,
        Command10 = 10,
        Command11 = 11,
        Command12 = 12,
        Command13 = 13,
        Command14 = 14,
        Command15 = 15,
        Command16 = 16,
        Command17 = 17,
        Command18 = 18,
        Command19 = 19,
        Command20 = 20,
        Command21 = 21,
        Command22 = 22,
        Command23 = 23,
        Command24 = 24,
        Command25 = 25,
        Command26 = 26,
        Command27 = 27,
        Command28 = 28,
        Command29 = 29,
        Command30 = 30,
        Command31 = 31,
        Command32 = 32,
        Command33 = 33,
        Command34 = 34,
        Command35 = 35,
        Command36 = 36,
        Command37 = 37,
        Command38 = 38,
        Command39 = 39,
        Command40 = 40,
        Command41 = 41,
        Command42 = 42,
        Command43 = 43,
        Command44 = 44,
        Command45 = 45,
        Command46 = 46,
        Command47 = 47
    }

    #endregion Private Enums

    #region Private Members

    /// <summary>
    /// Readonly, so it can be set only in a constructor and stays fixed for the form's lifetime.
    /// </summary>
    private readonly ConfigHandlerSettings r_settings;
    private AbstractCommsCore m_commsCore;
    private ConfigSourceBase m_currentSource;
    private int m_currentIndex;
    /// <summary>
    /// Plain fields with no locking. Reads and writes are only consistent if all access happens on
    /// one thread.
    /// </summary>
    private bool m_cancelRequested;
    private bool m_isAcquiring;
    private DateTime m_startTime;
    private DateTime m_lastReplyTime;
    private ConfigRequestCode m_requestCode;
    private int m_totalItems;
    private int m_itemsRead;
    private int m_itemsFailed;
    private int m_itemsNoReply;
    private int m_itemsInvalid;
    private int m_itemsNotPresent;
    private int m_retryCount;
    private int m_rowIndex;
    private int m_columnIndex;
    private int m_paramId;
    private int m_configId;
    private int m_offset;
    private int m_baseId;
    private int m_numItems;
    private int m_progressValue;
    private int m_progressMax;
    private int m_timeoutCount;
    private List<ConfigurationMessage> m_configurationMessages;
    private ConfigSetMulti m_configSetMulti;
    private string m_fileName;
    private List<ConfigSourceBase> m_configSources;
    private readonly ILoggingService r_logging;
    private ChangedConfigs m_changedConfigs;
    private bool m_dataSaved;

    // Table headers
    private const string kGetHeader = "Get?";
    private const string kProductHeader = "Product";
    private const string kBaseIdHeader = "Base ID";
    private const string kOffsetHeader = "Offset";
    /// <summary>
    /// Has the same "Get?" text as kGetHeader but is a separate constant, so changing one leaves
    /// the other as it is.
    /// </summary>
    private const string kItemGetHeader = "Get?";
    private const string kItemHeader = "Item";
    private const string kConfigItemHeader = "Configuration Item";
    private const string kParamHeader = "Param";
    private const string kConfigHeader = "Config";
    private const string kOptHeader = "Opt";
    private const string kReqsHeader = "Reqs";
    private const string kLrtHeader = "LRT";
    private const string kResultHeader = "Result";
    private const string kAttributeNameHeader = "Attribute Name";
    private const string kValueHeader = "Value";
    private const string kUnitsHeader = "Units";

    // Result texts
    private const string kResultOk = "OK";
    private const string kResultNoReply = "No reply";
    private const string kResultInvalid = "Invalid!";
    private const string kResultNotPresent = "Not present";

    /// <summary>
    /// Same text as the PUMP-SET constants in ConfigNodeKeys, ConfigHandlerNewSet and
    /// ConfigHandlerViewEdit. Each copy must be kept equal by hand.
    /// </summary>
    private const string kPumpSet = "PUMP-SET";
    private const string kGeneralSection = "[general]";
    private const string kCrLf = "\r\n";
    /// <summary>
    /// Equal to kCrLf written twice, which ends a line and leaves one blank line after it.
    /// </summary>
    private const string kDoubleCrLf = "\r\n\r\n";
    private const string kSeparator = "|";
    private const int kDefaultIndex = 0;
    private const int kBlockSize = 20;
    /// <summary>
    /// These repeat CommandCodes (121, 122, 221) and FrameFlags (1, 2, 60, 62), but typed as int
    /// instead of ushort. Both sets must change together to stay equal.
    /// </summary>
    private const int kConfigReadCode = 121;
    private const int kConfigWriteCode = 122;
    private const int kConfigAckCode = 221;
    private const int kReadFlag = 1;
    private const int kWriteFlag = 2;
    private const int kProbeCode = 60;
    private const int kProbeAckCode = 62;
    /// <summary>
    /// Button captions for starting acquisition and saving the results.
    /// </summary>
    private const string kAcquireDataText = "Acquire Data";
    private const string kSaveDataText = "Save Data";
    /// <summary>
    /// Zero-based DataGridView column positions. For example, kResultColumnIndex 12 is the
    /// thirteenth column. The gaps at 5, 7 and 11 mean other columns sit between these, so adding
    /// or moving a column shifts every index after it.
    /// </summary>
    private const int kParamColumnIndex = 4;
    private const int kConfigColumnIndex = 6;
    private const int kOptColumnIndex = 8;
    private const int kReqsColumnIndex = 9;
    private const int kLrtColumnIndex = 10;
    private const int kResultColumnIndex = 12;
    private const int kValueColumnIndex = 13;

    #endregion Private Members

    #region Designer Members

    /// <summary>
    /// Designer container for components that need disposing along with the form.
    /// </summary>
    private IContainer components;
    private ConfigStore m_configStore;
    private RichTextBox richTextBoxInfo;
    private TableLayoutPanel tableLayoutPanelMain;
    private TableLayoutPanel tableLayoutPanelTop;
    private TableLayoutPanel tableLayoutPanelButtons;
    private TableLayoutPanel tableLayoutPanelOptions;
    private ConfigViewer configViewer;
    /// <summary>
    /// Public, unlike the other designer fields, so code outside the form can update the progress
    /// bar.
    /// </summary>
    public ProgressBar LoadProgress;
    private Button buttonAcquire;
    private Button buttonSave;
    private DataGridView dataGridViewProducts;
    private Button buttonCancel;
    private Label labelFileName;
    private TextBox textBoxFileName;
    /// <summary>
    /// A Windows Forms timer, so its Tick handler runs on the UI thread and may touch controls
    /// directly.
    /// </summary>
    private Timer timerPoll;
    private RadioButton radioButtonAll;
    private RadioButton radioButtonSelected;
    private RadioButton radioButtonNone;
    private DataGridView dataGridViewItems;
    private Button buttonErrors;
    private GroupBox groupBoxView;
    private RadioButton radioButtonSummary;
    private RadioButton radioButtonDetailed;
    private SplitContainer splitContainerMain;
    private CheckBox checkBoxChangedOnly;
    private LoadingCircle loadingCircle;

    #endregion Designer Members
}
