/*
 * Holds the state of a folder tree panel: the selected node and path, flags for renaming and
 * refreshing, a file system watcher, and a context menu for new folder, rename, delete and
 * refresh. It publishes node selection, folder activation, name changes and refresh requests as
 * events. SelectedPath is read-only from outside.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;

internal partial class FolderSetPanel : UserControl
{
    #region [===== Member Variables ====]

    /// <summary>
    /// Flags that mark a rename or a refresh as in progress.
    /// </summary>
    private bool isRenaming;
    private bool isRefreshing;
    private TreeNode selectedNode;
    private string selectedPath;
    private ILicenceService licenceService;
    private readonly ILoggingService loggingService;
    private IContainer components;
    private FileSystemWatcher folderWatcher;
    private ToolStripSeparator menuSeparator;
    private ToolStripMenuItem newFolderMenuItem;
    private ToolStripMenuItem renameMenuItem;
    private ToolStripMenuItem deleteMenuItem;
    private ToolStripMenuItem refreshMenuItem;
    private ContextMenuStrip contextMenu;
    private TreeView folderTreeView;
    private ImageList folderImageList;

    #endregion

    #region [===== Class - Member Accessors, Gets, Sets ====]

    /// <summary>
    /// Returns the stored path as it is, null until a path has been assigned.
    /// </summary>
    public string SelectedPath
    {
        get
        {
            return selectedPath;
        }
    }

    public override bool AllowDrop { get; set; }

    #endregion

    #region Events - Subscribes

    /// <summary>
    /// Subscribers are told of a node selection, a folder activation, a rename with its old and new
    /// names, and a refresh request.
    /// </summary>
    public event EventHandler<TreeViewEventArgs> NodeSelected;

    public event EventHandler<ValidationEventArgs> FolderActivated;

    public event EventHandler<NameChangedEventArgs> NameChanged;

    public event EventHandler<EventArgs> RefreshRequested;

    #endregion
}
