/*
 * Holds the fields of a form for editing one configuration message: a logging service, the message
 * being edited, a flag for whether it changed, and designer controls for an editor with OK and
 * Cancel buttons.
 */
#region Using Directives

using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.MessageParser;

#endregion Using Directives

internal partial class ConfigEditForm : Form
{
    #region Private Members

    /// <summary>
    /// Readonly, so it can be set only in a constructor of this partial class.
    /// </summary>
    private readonly ILoggingService r_logging;
    /// <summary>
    /// False until the configuration value is edited.
    /// </summary>
    private bool m_valueChanged;
    private ConfigurationMessage m_configurationMessage;

    #endregion Private Members

    #region Designer Members

    private IContainer components;
    private ConfigEditor configEditor;
    private TableLayoutPanel tableLayoutPanel;
    private Button buttonOk;
    private Button buttonCancel;

    #endregion Designer Members
}
