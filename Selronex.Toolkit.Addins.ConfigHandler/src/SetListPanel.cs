/*
 * A set list panel that shows the sets of the current folder in a list view with name, date, size,
 * type and comment columns. A context menu offers open, apply, compare, new set, rename, delete,
 * copy, paste, save and send to USB, and a file system watcher is declared alongside it. Requests
 * go to subscribers through events, some with the set's path, one with a USB root and one with a
 * validation argument.
 */
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using System;
using System.ComponentModel;
using System.Windows.Forms;

internal partial class SetListPanel : UserControl
{
    #region [===== Class - Member Accessors, Gets, Sets ====]

    public override bool AllowDrop { get; set; }

    public bool IsBusy { get; set; }

    /// <summary>
    /// Write-only: the value goes into readOnly and cannot be read back through the property.
    /// </summary>
    public bool ReadOnly
    {
        set
        {
            readOnly = value;
        }
    }

    #endregion


    #region Events - Subscribes

    /// <summary>
    /// Path-carrying requests use SetEventArgs, and a USB send also carries the USB root through
    /// UsbSetEventArgs.
    /// </summary>
    public event EventHandler<SetEventArgs> SetActivated;

    public event EventHandler<EventArgs> SelectionChanged;

    public event EventHandler<ValidationEventArgs> FolderActivated;

    public event EventHandler<EventArgs> ApplyRequested;

    public event EventHandler<EventArgs> CompareRequested;

    public event EventHandler<EventArgs> NewSetRequested;

    public event EventHandler<SetEventArgs> SaveRequested;

    public event EventHandler<SetEventArgs> ExchangeRequested;

    public event EventHandler<UsbSetEventArgs> UsbSendRequested;
    #endregion
    #region [===== Member Variables ====]

    private readonly Selronex.Toolkit.Addins.ConfigHandler.ConfigHandlerListViewSorter sorter;

    /// <summary>
    /// Readonly, so the same task object is kept for the panel's lifetime.
    /// </summary>
    private readonly CancellableTask task;

    private bool readOnly;

    private bool allowDrag;

    private bool allowMove;

    private bool allowAdvanced;

    /// <summary>
    /// The sets currently selected in the list view, which can be several at once.
    /// </summary>
    private System.Collections.Generic.List<string> selectedSets;

    private readonly ILicenceService licenceService;

    private readonly ILoggingService loggingService;

    private string currentFolder;

    private IContainer components;

    private System.IO.FileSystemWatcher setWatcher;

    private ToolStripSeparator separator1;

    private ToolStripMenuItem openMenuItem;

    private ToolStripSeparator separator2;

    private ToolStripMenuItem applyMenuItem;

    private ToolStripMenuItem compareMenuItem;

    private ToolStripMenuItem newSetMenuItem;

    private ToolStripMenuItem renameMenuItem;

    private ToolStripMenuItem deleteMenuItem;

    private ToolStripMenuItem copyMenuItem;

    private ToolStripMenuItem pasteMenuItem;

    private ToolStripMenuItem saveMenuItem;

    private ContextMenuStrip contextMenu;

    private ColumnHeader nameColumn;

    private ColumnHeader dateColumn;

    private ColumnHeader sizeColumn;

    private ColumnHeader typeColumn;

    private ColumnHeader commentColumn;

    private ListView setListView;

    // Icons
    private ImageList setImageList;
    private Panel setPanel;

    /// <summary>
    /// A label declared on the set panel alongside the list view.
    /// </summary>
    private Label emptyLabel;

    private ToolStripSeparator separator3;

    private ToolStripMenuItem sendToUsbMenuItem;
    #endregion
}
