using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;

/// <summary>
/// Panel that shows a tree of set folders. FilesChanged is raised when the folderWatcher sees a
/// change.
/// </summary>
internal class FolderTreePanel : UserControl
{
    #region [==== Member Variables  ====]

    private readonly ILoggingService loggingService;
    private List<string> folders;
    private IContainer components;
    private Label titleLabel;
    private TableLayoutPanel layoutPanel;
    private FileSystemWatcher folderWatcher;
    private ImageList folderImageList;
    private TreeView folderTreeView;

    #endregion

    public event EventHandler<EventArgs> FilesChanged;
}
