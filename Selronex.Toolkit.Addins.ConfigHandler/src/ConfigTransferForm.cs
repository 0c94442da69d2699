/*
 * Declares the state of a transfer form: a phase enum and a numbered step enum, the handler
 * settings, the comms core, grid column indices, counters and timing values, the loaded messages
 * and sets, and the header, result and button texts. It also declares the designer controls: a
 * results grid and a summary grid, a log box, a progress bar, a refresh timer and destination
 * radio buttons. CommsCore only stores and returns the comms core it is given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.MessageParser;
using ICSharpCode.Core;
using CommonServiceLocator;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.Controls;

/// <summary>
/// A form to allow config to be checked, acquired and applied to/from
/// system devices
/// </summary>
internal sealed partial class ConfigTransferForm : Form
{
    #region [==== Member Variables  ====]

    /// <summary>
    /// The phases run from Idle through Sending, AwaitingReply and Verifying to Complete. The phase
    /// field below starts at Idle.
    /// </summary>
    private enum TransferPhase
    {
        Idle = 0,
        Sending = 1,
        AwaitingReply = 2,
        Verifying = 3,
        Complete = 4,
    }


    /// <summary>
    /// The current state of the form
    /// </summary>
    private TransferPhase phase = TransferPhase.Idle;

    /// <summary>
    /// Forty-seven steps, numbered 0 to 46, each with a value equal to the number in its name.
    /// </summary>
    private enum ConfigStep
    {
        Step00 = 0,
        Step01 = 1,
        Step02 = 2,
        Step03 = 3,
        Step04 = 4,
        Step05 = 5,
        Step06 = 6,
        Step07 = 7,
        Step08 = 8,
        Step09 = 9,
        Step10 = 10,
        Step11 = 11,
        Step12 = 12,
        Step13 = 13,
        Step14 = 14,
        Step15 = 15,
        Step16 = 16,
        Step17 = 17,
        Step18 = 18,
        Step19 = 19,
        Step20 = 20,
        Step21 = 21,
        Step22 = 22,
        Step23 = 23,
        Step24 = 24,
        Step25 = 25,
        Step26 = 26,
        Step27 = 27,
        Step28 = 28,
        Step29 = 29,
        Step30 = 30,
        Step31 = 31,
        Step32 = 32,
        Step33 = 33,
        Step34 = 34,
        Step35 = 35,
        Step36 = 36,
        Step37 = 37,
        Step38 = 38,
        Step39 = 39,
        Step40 = 40,
        Step41 = 41,
        Step42 = 42,
        Step43 = 43,
        Step44 = 44,
        Step45 = 45,
        Step46 = 46,
    }

    /// <summary>
    /// Not initialised, so it starts at Step00, the enum's zero value.
    /// </summary>
    private ConfigStep currentStep;

    /// <summary>
    /// The settings for the handler
    /// </summary>
    private readonly ConfigHandlerSettings settings;

    /// <summary>
    /// Set and read through the CommsCore property, whose setter only stores the value.
    /// </summary>
    private AbstractCommsCore commsCore;

    private byte[] configData;

    /// <summary>
    /// Indicates whether the comms connection parameters have changed
    /// </summary>
    private bool commsParametersChanged;

    // State of form
    private DateTime checkStartTime; // Time when check started

    private DateTime lastCheckTime;

    /// <summary>
    /// Counter kept with the check start and last check times above.
    /// </summary>
    private int readCount;

    #region Columns in the datagridview

    /// <summary>
    /// These hold positions of columns in the results grid, one for each header constant declared
    /// below.
    /// </summary>
    private int devIndexColumn;
    private int productColumn;
    private int baseIdColumn;
    private int offsetColumn;

    private readonly ILoggingService loggingService;
    private int configItemColumn;

    private int paramColumn;
    private int configColumn;

    private int optColumn;
    private int reqsColumn;
    private int lrtColumn;

    private int dataToSendColumn;
    private int dataSizeColumn;
    private int dataReadBackColumn;
    private int resultColumn;
    #endregion

    /// <summary>
    /// Counters for the transfer's progress and replies, kept as plain ints on the form.
    /// </summary>
    private int totalCount;

    private int currentCount;
    private int previousCount;
    private int responseTimeMs;
    private int responseCount;
    private int compareCount;

    private int lastPresentedCount;

    private int previousPresentedCount;
    private int configItemCount;
    private List<ConfigurationMessage> configMessages;
    private ConfigSetMulti configSet;
    private string setFolderName;
    // Constants
    private const string DevIndexHeader = "DevIndex";
    private const string ProductHeader = "Product";
    private const string BaseIdHeader = "Base ID";
    private const string OffsetHeader = "Offset";
    private const string ConfigItemHeader = "Configuration Item";
    private const string ParamHeader = "Param"; // parameter ID
    private const string ConfigHeader = "Config"; // config ID
    private const string OptHeader = "Opt";
    private const string ReqsHeader = "Reqs";
    private const string LrtHeader = "LRT";
    private const string ResultHeader = "Result";
    private const string DataToSendHeader = "Data to send";
    private const string DataReadBackHeader = "Data read back";

    /// <summary>
    /// Texts written into the Result column for each outcome of an item.
    /// </summary>
    private const string ResultOk = "OK";
    private const string ResultNoReply = "No reply";
    private const string ResultFail = "Fail";
    private const string ResultK70NotRequired = "K70 Not Required";

    /// <summary>
    /// The name of the folder that holds the traditional config for a system
    /// </summary>
    private const string PumpSetFolder = "PUMP-SET";

    private const string GeneralSection = "[general]";
    /// <summary>
    /// Line breaks are written as a carriage return plus line feed. DoubleNewLine is two of them,
    /// which leaves a blank line.
    /// </summary>
    private const string NewLine = "\r\n";
    private const string DoubleNewLine = "\r\n\r\n";
    private const string Separator = "|";

    private const int LowResetTimeMinimum = 20;

    private const int LowResetTimeStandby = 122;

    private const int LowResetTimeStep = 1;

    private const int ColumnBoundary = 60;

    private const int FirstDynamicColumn = 62;

    private const int ParsedItemCount = 2;

    /// <summary>
    /// Fixed column positions, held apart from the resultColumn and dataReadBackColumn fields
    /// above.
    /// </summary>
    private const int ResultColumnIndex = 5;

    private const int DataReadBackColumnIndex = 6;

    /// <summary>
    /// Texts for the apply button, one general form and one for each destination.
    /// </summary>
    private const string ApplySetText = "Apply Set";
    private const string ApplySetToSystemText = "Apply Set to System";
    private const string ApplySetToRecipeHandlerText = "Apply Set to Recipe Handler";

    private int setIndex;
    private ConfigSetSingle singleSet;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;
    private Label titleLabel;
    private ConfigStore configStore;
    private Button closeButton;
    private DataGridView resultsGridView;
    private System.Windows.Forms.Timer refreshTimer;
    private Button startButton;
    private RichTextBox logTextBox;

    private ProgressBar progressBar;

    private RadioButton systemRadioButton;

    private RadioButton recipeHandlerRadioButton;
    private Button applyButton;
    private Button saveButton;
    private DataGridView summaryGridView;
    private GroupBox destinationGroupBox;

    #endregion


    /// <summary>
    /// Replaces the comms core with no other side effect, so a new core takes effect only where the
    /// form reads the field later.
    /// </summary>
    public AbstractCommsCore CommsCore
    {
        get { return commsCore; }
        set
        {
            commsCore = value;
        }
    }
}
