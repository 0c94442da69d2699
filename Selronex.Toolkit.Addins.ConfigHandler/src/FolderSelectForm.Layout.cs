/*
 * Asks for a destination folder for a named file: the label shows the file name, and OK opens a
 * folder browser whose choice becomes SelectedPath.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.Core;

partial class FolderSelectForm
{
    public FolderSelectForm(IResourceService resourceService, string fileName)
    {
        _resourceService = resourceService;
        // InitializeComponent must run first, since it creates lbl_FileName.
        InitializeComponent();
        lbl_FileName.Text = fileName;
    }

    /// <summary>
    /// The folder (on the USB drive) the set is sent to; null until one is chosen.
    /// </summary>
    public string SelectedPath { get; private set; }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void OnOk(object sender, EventArgs e)
    {
        using (var dialog = new FolderBrowserDialog())
        {
            // A cancelled browser leaves SelectedPath and DialogResult unchanged, so the form
            // stays open.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SelectedPath = dialog.SelectedPath;
                DialogResult = DialogResult.OK;
            }
        }
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tblMain = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
        this.tblOption = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
        this.tblSelect = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1 };
        this.lbl_FileName = new Label { Name = "lbl_FileName", AutoSize = true };
        this.rdo_Dir = new RadioButton { Name = "rdo_Dir", Text = "Folder", Checked = true, AutoSize = true };
        this.rdo_Co1 = new RadioButton { Name = "rdo_Co1", AutoSize = true };
        this.rdo_Co2 = new RadioButton { Name = "rdo_Co2", AutoSize = true };
        this.rdo_Co3 = new RadioButton { Name = "rdo_Co3", AutoSize = true };
        this.btn_OK = new Button { Name = "btn_OK", Text = "OK" };
        this.btn_OK.Click += OnOk;
        this.tblOption.Controls.Add(this.rdo_Dir);
        this.tblSelect.Controls.Add(this.btn_OK);
        this.tblMain.Controls.Add(this.lbl_FileName, 0, 0);
        this.tblMain.Controls.Add(this.tblOption, 0, 1);
        this.tblMain.Controls.Add(this.tblSelect, 0, 2);
        this.Name = "FolderSelectForm";
        this.Text = "Send to USB";
        this.ClientSize = new System.Drawing.Size(320, 240);
        this.Controls.Add(this.tblMain);
    }
}
