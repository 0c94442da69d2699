using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;

/// <summary>
/// A panel of option check boxes.
/// </summary>
internal sealed class OptionsPanel : UserControl
{
    #region Fields
    private readonly ILoggingService loggingService;
    private IContainer components;
    private CheckBox checkBox1;
    private CheckBox checkBox2;
    private CheckBox checkBox3;
    private Label label1;
    private TableLayoutPanel tableLayoutPanel1;
    #endregion
    #region Events
    /// <summary>
    /// Event raised when the options change.
    /// </summary>
    public event EventHandler<ab> OptionsChanged;
    #endregion
}
