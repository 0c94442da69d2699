using System;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;

internal partial class TransferErrorForm
{
    /// <summary>
    /// Lists the errors of the last transfer (and follows it while it runs).
    /// </summary>
    public TransferErrorForm(TransferErrors transferErrors)
    {
        m_transferErrors = transferErrors;
        m_title = "Transfer errors";
        InitializeComponent();
        RefreshErrors();
    }

    private void RefreshErrors()
    {
        if (dataGridViewErrors.Rows.Cast<DataGridViewRow>().Select(r => r.Tag).SequenceEqual(m_transferErrors))
        {
            return;
        }
        dataGridViewErrors.Rows.Clear();
        foreach (TransferError error in m_transferErrors)
        {
            dataGridViewErrors.Rows[dataGridViewErrors.Rows.Add(error.SetName, error.ParamID, error.ConfigID, error.ErrorMessage)].Tag = error;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            components?.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.tableLayoutPanel = new TableLayoutPanel { Name = "tableLayoutPanel", Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 2 };
        this.dataGridViewErrors = MainForm.NewGrid("dataGridViewErrors", "Set", "Param ID", "Config ID", "Error");
        this.buttonCopy = new Button { Name = "buttonCopy", Text = "Copy" };
        this.buttonClose = new Button { Name = "buttonClose", Text = "Close" };
        this.buttonCopy.Click += (s, e) => Clipboard.SetText(string.Join(Environment.NewLine,
            m_transferErrors.Select(r => string.Join("\t", r.SetName, r.ParamID, r.ConfigID, r.ErrorMessage))));
        this.buttonClose.Click += (s, e) => Close();
        this.timerRefresh = new Timer(this.components) { Interval = 1000, Enabled = true };
        this.timerRefresh.Tick += (s, e) => RefreshErrors();
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        this.tableLayoutPanel.Controls.Add(this.dataGridViewErrors, 0, 0);
        this.tableLayoutPanel.SetColumnSpan(this.dataGridViewErrors, 2);
        this.tableLayoutPanel.Controls.Add(this.buttonCopy, 0, 1);
        this.tableLayoutPanel.Controls.Add(this.buttonClose, 1, 1);
        this.Name = "TransferErrorForm";
        this.Text = m_title;
        this.ClientSize = new System.Drawing.Size(640, 300);
        this.Controls.Add(this.tableLayoutPanel);
    }
}
