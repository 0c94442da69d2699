/*
 * Shows the set folders under a root as a tree and raises FilesChanged when the user selects a
 * folder, or when the watcher sees a file or folder created, deleted or renamed under the root.
 * Listeners then read SelectedFiles, which asks ConfigHandlerFileManager for the set files of the
 * folder path held in the selected node's Tag. ShowFolders must be called first: it fills the tree
 * and gives the watcher its path, and until then the watcher raises nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Selronex.Toolkit.Common.Extensions;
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

    public FolderTreePanel(ILoggingService logging)
    {
        loggingService = logging;
        components = new Container();
        folderImageList = new ImageList(components);
        titleLabel = new Label { Name = "titleLabel", Text = "Folders", AutoSize = true };
        folderTreeView = new TreeView { Name = "folderTreeView", Dock = DockStyle.Fill, HideSelection = false, ImageList = folderImageList };
        folderTreeView.AfterSelect += (s, e) => FilesChanged?.Invoke(this, EventArgs.Empty);
        // Subfolder changes also raise events. The path is only set in ShowFolders.
        folderWatcher = new FileSystemWatcher { IncludeSubdirectories = true };
        folderWatcher.Created += OnFolderWatcherChanged;
        folderWatcher.Deleted += OnFolderWatcherChanged;
        folderWatcher.Renamed += OnFolderWatcherChanged;
        layoutPanel = new TableLayoutPanel { Name = "layoutPanel", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        layoutPanel.Controls.Add(titleLabel, 0, 0);
        layoutPanel.Controls.Add(folderTreeView, 0, 1);
        Controls.Add(layoutPanel);
    }

    /// <summary>
    /// The set files of the selected folder.
    /// </summary>
    public List<string> SelectedFiles
    {
        get
        {
            // This is null when no node is selected or the Tag is not a string.
            return Selronex.Toolkit.Addins.ConfigHandler.ConfigHandlerFileManager.SetFilesIn(folderTreeView.SelectedNode?.Tag as string);
        }
    }

    /// <summary>
    /// Shows the folders under the root, and follows their changes on disk.
    /// </summary>
    public void ShowFolders(string root)
    {
        folderTreeView.Nodes.Clear();
        // A null or missing root leaves the tree empty.
        if (root != null && Directory.Exists(root))
        {
            folderTreeView.Nodes.Add(Selronex.Toolkit.Addins.ConfigHandler.ConfigHandlerFileManager.FolderNode(root));
            folderTreeView.Nodes[0].Expand();
            folderWatcher.Path = root;
            folderWatcher.EnableRaisingEvents = true;
        }
    }

    private void OnFolderWatcherChanged(object sender, FileSystemEventArgs e)
    {
        // Without a SynchronizingObject, watcher events arrive on a thread-pool thread, so the
        // tree is read inside the delegate given to BeginInvokeIfOpen.
        this.BeginInvokeIfOpen(() =>
        {
            // With no folder selected there is no file list to reload, so the change is dropped.
            if (folderTreeView.SelectedNode != null)
            {
                FilesChanged?.Invoke(this, EventArgs.Empty);
            }
        });
    }
}
