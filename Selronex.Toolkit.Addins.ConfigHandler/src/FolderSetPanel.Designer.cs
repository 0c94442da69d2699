using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Common.Extensions;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;

partial class FolderSetPanel
{
    private string rootPath;

    public FolderSetPanel(ILicenceService licenceService, ILoggingService loggingService)
    {
        this.licenceService = licenceService;
        this.loggingService = loggingService;
        InitializeComponent();
    }

    /// <summary>
    /// Fills the tree with the set folders under the root, and follows the root's changes on disk.
    /// </summary>
    internal void ShowFolders(string root)
    {
        rootPath = root;
        isRefreshing = true;
        folderTreeView.BeginUpdate();
        folderTreeView.Nodes.Clear();
        selectedNode = null;
        selectedPath = null;
        if (root != null && Directory.Exists(root))
        {
            TreeNode rootNode = ConfigHandlerFileManager.FolderNode(root);
            folderTreeView.Nodes.Add(rootNode);
            rootNode.Expand();
            folderWatcher.Path = root;
            folderWatcher.EnableRaisingEvents = true;
        }
        else
        {
            folderWatcher.EnableRaisingEvents = false;
        }
        folderTreeView.EndUpdate();
        isRefreshing = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void OnAfterSelect(object sender, TreeViewEventArgs e)
    {
        if (isRefreshing)
        {
            return;
        }
        selectedNode = e.Node;
        selectedPath = (string)e.Node.Tag;
        NodeSelected?.Invoke(this, e);
    }

    private void OnRefresh(object sender, EventArgs e)
    {
        ShowFolders(rootPath);
        RefreshRequested?.Invoke(this, EventArgs.Empty);
    }

    private void OnFolderWatcherChanged(object sender, FileSystemEventArgs e)
    {
        this.BeginInvokeIfOpen(() => ShowFolders(rootPath));
    }

    private void OnNewFolder(object sender, EventArgs e)
    {
        string parent = selectedPath ?? rootPath;
        string folder = Path.Combine(parent, "New Folder");
        for (int i = 2; Directory.Exists(folder); i++)
        {
            folder = Path.Combine(parent, "New Folder " + i);
        }
        Directory.CreateDirectory(folder);
        ShowFolders(rootPath);
    }

    private void OnRename(object sender, EventArgs e)
    {
        if (selectedNode != null && selectedNode.Parent != null)
        {
            isRenaming = true;
            selectedNode.BeginEdit();
        }
    }

    private void OnAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
    {
        isRenaming = false;
        if (string.IsNullOrWhiteSpace(e.Label) || e.Node.Parent == null)
        {
            e.CancelEdit = true;
            return;
        }
        string oldPath = (string)e.Node.Tag;
        string newPath = Path.Combine(Path.GetDirectoryName(oldPath), e.Label);
        Directory.Move(oldPath, newPath);
        e.Node.Tag = newPath;
        selectedPath = newPath;
        NameChanged?.Invoke(this, new Selronex.Toolkit.Addins.ConfigHandler.NameChangedEventArgs(oldPath, newPath));
    }

    private void OnDelete(object sender, EventArgs e)
    {
        if (selectedNode != null && selectedNode.Parent != null)
        {
            Directory.Delete(selectedPath, true);
            ShowFolders(rootPath);
        }
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.folderTreeView = new TreeView();
        this.folderImageList = new ImageList(this.components);
        this.contextMenu = new ContextMenuStrip(this.components);
        this.newFolderMenuItem = new ToolStripMenuItem();
        this.renameMenuItem = new ToolStripMenuItem();
        this.deleteMenuItem = new ToolStripMenuItem();
        this.menuSeparator = new ToolStripSeparator();
        this.refreshMenuItem = new ToolStripMenuItem();
        this.folderWatcher = new FileSystemWatcher();
        ((System.ComponentModel.ISupportInitialize)this.folderWatcher).BeginInit();
        this.contextMenu.SuspendLayout();
        this.SuspendLayout();
        //
        // contextMenu
        //
        this.newFolderMenuItem.Name = "newFolderMenuItem";
        this.newFolderMenuItem.Text = "New Folder";
        this.newFolderMenuItem.Click += OnNewFolder;
        this.renameMenuItem.Name = "renameMenuItem";
        this.renameMenuItem.Text = "Rename";
        this.renameMenuItem.Click += OnRename;
        this.deleteMenuItem.Name = "deleteMenuItem";
        this.deleteMenuItem.Text = "Delete";
        this.deleteMenuItem.Click += OnDelete;
        this.refreshMenuItem.Name = "refreshMenuItem";
        this.refreshMenuItem.Text = "Refresh";
        this.refreshMenuItem.Click += OnRefresh;
        this.contextMenu.Name = "contextMenu";
        this.contextMenu.Items.AddRange(new ToolStripItem[]
        {
            this.newFolderMenuItem,
            this.renameMenuItem,
            this.deleteMenuItem,
            this.menuSeparator,
            this.refreshMenuItem,
        });
        //
        // folderTreeView
        //
        this.folderTreeView.Name = "folderTreeView";
        this.folderTreeView.Dock = DockStyle.Fill;
        this.folderTreeView.HideSelection = false;
        this.folderTreeView.ImageList = this.folderImageList;
        this.folderTreeView.ContextMenuStrip = this.contextMenu;
        this.folderTreeView.AfterSelect += OnAfterSelect;
        this.folderTreeView.LabelEdit = true;
        this.folderTreeView.BeforeLabelEdit += (s, e) => e.CancelEdit = !isRenaming;
        this.folderTreeView.AfterLabelEdit += OnAfterLabelEdit;
        //
        // folderWatcher
        //
        this.folderWatcher.EnableRaisingEvents = false;
        this.folderWatcher.IncludeSubdirectories = true;
        this.folderWatcher.NotifyFilter = NotifyFilters.DirectoryName;
        this.folderWatcher.Created += OnFolderWatcherChanged;
        this.folderWatcher.Deleted += OnFolderWatcherChanged;
        this.folderWatcher.Renamed += OnFolderWatcherChanged;
        //
        // FolderSetPanel
        //
        this.Name = "FolderSetPanel";
        this.Controls.Add(this.folderTreeView);
        ((System.ComponentModel.ISupportInitialize)this.folderWatcher).EndInit();
        this.contextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
