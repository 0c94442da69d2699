using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Common.Extensions;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;

partial class SetListPanel
{
    public SetListPanel(ILicenceService licenceService, ILoggingService loggingService)
    {
        this.licenceService = licenceService;
        this.loggingService = loggingService;
        this.sorter = new ConfigHandlerListViewSorter();
        this.task = new CancellableTask();
        this.selectedSets = new System.Collections.Generic.List<string>();
        InitializeComponent();
    }

    /// <summary>
    /// Full path of the first selected set, or null when none is selected.
    /// </summary>
    internal string SelectedSet
    {
        get
        {
            return SelectedSets.FirstOrDefault();
        }
    }

    /// <summary>
    /// Full paths of the selected sets, as the list shows them now.
    /// </summary>
    internal System.Collections.Generic.List<string> SelectedSets
    {
        get
        {
            selectedSets.Clear();
            selectedSets.AddRange(setListView.SelectedItems.Cast<ListViewItem>().Select(i => (string)i.Tag));
            return selectedSets;
        }
    }

    /// <summary>
    /// Sets copied with Copy, which Paste copies into the current folder.
    /// </summary>
    private readonly System.Collections.Generic.List<string> copiedSets = new System.Collections.Generic.List<string>();

    /// <summary>
    /// Lists the set files of a folder, and follows the folder's changes on disk.
    /// </summary>
    internal void ShowSets(string folder)
    {
        currentFolder = folder;
        IsBusy = true;
        setListView.BeginUpdate();
        setListView.Items.Clear();
        if (folder != null && Directory.Exists(folder))
        {
            foreach (string file in ConfigHandlerFileManager.SetFilesIn(folder))
            {
                var info = new FileInfo(file);
                var item = new ListViewItem(Path.GetFileNameWithoutExtension(file)) { Tag = file };
                item.SubItems.Add(info.LastWriteTime.ToString(CultureInfo.CurrentCulture));
                item.SubItems.Add(info.Length.ToString(CultureInfo.CurrentCulture));
                item.SubItems.Add(info.Extension.TrimStart('.'));
                item.SubItems.Add(string.Empty);
                setListView.Items.Add(item);
            }
            setWatcher.Path = folder;
            setWatcher.EnableRaisingEvents = true;
        }
        else
        {
            setWatcher.EnableRaisingEvents = false;
        }
        setListView.EndUpdate();
        emptyLabel.Visible = setListView.Items.Count == 0;
        selectedSets.Clear();
        IsBusy = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void UpdateSelection()
    {
        selectedSets.Clear();
        selectedSets.AddRange(setListView.SelectedItems.Cast<ListViewItem>().Select(i => (string)i.Tag));
        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnSetWatcherChanged(object sender, FileSystemEventArgs e)
    {
        this.BeginInvokeIfOpen(() => ShowSets(currentFolder));
    }

    private void OnColumnClick(object sender, ColumnClickEventArgs e)
    {
        if (sorter.SortColumn == e.Column)
        {
            sorter.Order = sorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
        }
        else
        {
            sorter.SortColumn = e.Column;
            sorter.Order = SortOrder.Ascending;
        }
        sorter.Mode = e.Column == dateColumn.Index ? ConfigHandlerListViewSorter.SortType.Date
            : e.Column == sizeColumn.Index ? ConfigHandlerListViewSorter.SortType.Numerical
            : ConfigHandlerListViewSorter.SortType.Text;
        setListView.Sort();
    }

    private void OnOpen(object sender, EventArgs e)
    {
        if (SelectedSet != null)
        {
            SetActivated?.Invoke(this, new SetEventArgs(SelectedSet));
        }
    }

    private void OnRename(object sender, EventArgs e)
    {
        setListView.SelectedItems.Cast<ListViewItem>().FirstOrDefault()?.BeginEdit();
    }

    private void OnAfterLabelEdit(object sender, LabelEditEventArgs e)
    {
        if (string.IsNullOrWhiteSpace(e.Label))
        {
            e.CancelEdit = true;
            return;
        }
        string oldPath = (string)setListView.Items[e.Item].Tag;
        string newPath = Path.Combine(currentFolder, e.Label + Path.GetExtension(oldPath));
        File.Move(oldPath, newPath);
        setListView.Items[e.Item].Tag = newPath;
    }

    private void OnDelete(object sender, EventArgs e)
    {
        foreach (string set in SelectedSets.ToList())
        {
            File.Delete(set);
        }
        ShowSets(currentFolder);
    }

    private void OnPaste(object sender, EventArgs e)
    {
        foreach (string set in copiedSets.Where(File.Exists))
        {
            string name = Path.GetFileNameWithoutExtension(set);
            string target = Path.Combine(currentFolder, name + Path.GetExtension(set));
            while (File.Exists(target))
            {
                name += " - Copy";
                target = Path.Combine(currentFolder, name + Path.GetExtension(set));
            }
            File.Copy(set, target);
        }
        ShowSets(currentFolder);
    }

    private void OnSendToUsb(object sender, EventArgs e)
    {
        if (SelectedSet == null)
        {
            return;
        }
        using (var form = new FolderSelectForm(null, Path.GetFileName(SelectedSet)))
        {
            if (form.ShowDialog(this) == DialogResult.OK && form.SelectedPath != null)
            {
                UsbSendRequested?.Invoke(this, new UsbSetEventArgs(SelectedSet, form.SelectedPath));
            }
        }
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.setPanel = new Panel();
        this.setListView = new ListView();
        this.nameColumn = new ColumnHeader();
        this.dateColumn = new ColumnHeader();
        this.sizeColumn = new ColumnHeader();
        this.typeColumn = new ColumnHeader();
        this.commentColumn = new ColumnHeader();
        this.emptyLabel = new Label();
        this.setImageList = new ImageList(this.components);
        this.contextMenu = new ContextMenuStrip(this.components);
        this.openMenuItem = new ToolStripMenuItem();
        this.separator1 = new ToolStripSeparator();
        this.applyMenuItem = new ToolStripMenuItem();
        this.compareMenuItem = new ToolStripMenuItem();
        this.separator2 = new ToolStripSeparator();
        this.newSetMenuItem = new ToolStripMenuItem();
        this.renameMenuItem = new ToolStripMenuItem();
        this.deleteMenuItem = new ToolStripMenuItem();
        this.copyMenuItem = new ToolStripMenuItem();
        this.pasteMenuItem = new ToolStripMenuItem();
        this.saveMenuItem = new ToolStripMenuItem();
        this.separator3 = new ToolStripSeparator();
        this.sendToUsbMenuItem = new ToolStripMenuItem();
        this.setWatcher = new FileSystemWatcher();
        ((System.ComponentModel.ISupportInitialize)this.setWatcher).BeginInit();
        this.contextMenu.SuspendLayout();
        this.setPanel.SuspendLayout();
        this.SuspendLayout();
        //
        // contextMenu
        //
        this.openMenuItem.Name = "openMenuItem";
        this.openMenuItem.Text = "Open";
        this.openMenuItem.Click += OnOpen;
        this.applyMenuItem.Name = "applyMenuItem";
        this.applyMenuItem.Text = "Apply";
        this.applyMenuItem.Click += (s, e) => ApplyRequested?.Invoke(this, EventArgs.Empty);
        this.compareMenuItem.Name = "compareMenuItem";
        this.compareMenuItem.Text = "Compare";
        this.compareMenuItem.Click += (s, e) => CompareRequested?.Invoke(this, EventArgs.Empty);
        this.newSetMenuItem.Name = "newSetMenuItem";
        this.newSetMenuItem.Text = "New Set";
        this.newSetMenuItem.Click += (s, e) => NewSetRequested?.Invoke(this, EventArgs.Empty);
        this.renameMenuItem.Name = "renameMenuItem";
        this.renameMenuItem.Text = "Rename";
        this.renameMenuItem.Click += OnRename;
        this.deleteMenuItem.Name = "deleteMenuItem";
        this.deleteMenuItem.Text = "Delete";
        this.deleteMenuItem.Click += OnDelete;
        this.copyMenuItem.Name = "copyMenuItem";
        this.copyMenuItem.Text = "Copy";
        this.copyMenuItem.Click += (s, e) =>
        {
            copiedSets.Clear();
            copiedSets.AddRange(SelectedSets);
        };
        this.pasteMenuItem.Name = "pasteMenuItem";
        this.pasteMenuItem.Text = "Paste";
        this.pasteMenuItem.Click += OnPaste;
        this.saveMenuItem.Name = "saveMenuItem";
        this.saveMenuItem.Text = "Save";
        this.saveMenuItem.Click += (s, e) =>
        {
            if (SelectedSet != null)
            {
                SaveRequested?.Invoke(this, new SetEventArgs(SelectedSet));
            }
        };
        this.sendToUsbMenuItem.Name = "sendToUsbMenuItem";
        this.sendToUsbMenuItem.Text = "Send to USB";
        this.sendToUsbMenuItem.Click += OnSendToUsb;
        this.contextMenu.Name = "contextMenu";
        this.contextMenu.Items.AddRange(new ToolStripItem[]
        {
            this.openMenuItem,
            this.separator1,
            this.applyMenuItem,
            this.compareMenuItem,
            this.separator2,
            this.newSetMenuItem,
            this.renameMenuItem,
            this.deleteMenuItem,
            this.copyMenuItem,
            this.pasteMenuItem,
            this.saveMenuItem,
            this.separator3,
            this.sendToUsbMenuItem,
        });
        //
        // setListView
        //
        this.nameColumn.Text = "Name";
        this.nameColumn.Width = 160;
        this.dateColumn.Text = "Date";
        this.dateColumn.Width = 120;
        this.sizeColumn.Text = "Size";
        this.sizeColumn.TextAlign = HorizontalAlignment.Right;
        this.typeColumn.Text = "Type";
        this.commentColumn.Text = "Comment";
        this.commentColumn.Width = 160;
        this.setListView.Name = "setListView";
        this.setListView.Dock = DockStyle.Fill;
        this.setListView.View = View.Details;
        this.setListView.FullRowSelect = true;
        this.setListView.HideSelection = false;
        this.setListView.SmallImageList = this.setImageList;
        this.setListView.ContextMenuStrip = this.contextMenu;
        this.setListView.ListViewItemSorter = this.sorter;
        this.setListView.Columns.AddRange(new[] { this.nameColumn, this.dateColumn, this.sizeColumn, this.typeColumn, this.commentColumn });
        this.setListView.ColumnClick += OnColumnClick;
        this.setListView.LabelEdit = true;
        this.setListView.AfterLabelEdit += OnAfterLabelEdit;
        this.setListView.ItemActivate += OnOpen;
        this.setListView.SelectedIndexChanged += (s, e) =>
        {
            if (!IsBusy)
            {
                UpdateSelection();
            }
        };
        //
        // emptyLabel
        //
        this.emptyLabel.Name = "emptyLabel";
        this.emptyLabel.Dock = DockStyle.Top;
        this.emptyLabel.AutoSize = false;
        this.emptyLabel.Visible = false;
        //
        // setPanel
        //
        this.setPanel.Name = "setPanel";
        this.setPanel.Dock = DockStyle.Fill;
        this.setPanel.Controls.Add(this.setListView);
        this.setPanel.Controls.Add(this.emptyLabel);
        //
        // setWatcher
        //
        this.setWatcher.EnableRaisingEvents = false;
        this.setWatcher.Created += OnSetWatcherChanged;
        this.setWatcher.Deleted += OnSetWatcherChanged;
        this.setWatcher.Renamed += OnSetWatcherChanged;
        //
        // SetListPanel
        //
        this.Name = "SetListPanel";
        this.Controls.Add(this.setPanel);
        ((System.ComponentModel.ISupportInitialize)this.setWatcher).EndInit();
        this.contextMenu.ResumeLayout(false);
        this.setPanel.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
