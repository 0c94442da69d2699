using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;

partial class SetListColumns
{
    public SetListColumns()
    {
        this.sorter = new ConfigHandlerListViewSorter();
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.detailsListView = new ListView();
        this.nameColumn = new ColumnHeader();
        this.valueColumn = new ColumnHeader();
        this.detailColumn = new ColumnHeader();
        this.SuspendLayout();
        //
        // detailsListView
        //
        this.nameColumn.Text = "Name";
        this.nameColumn.Width = 160;
        this.valueColumn.Text = "Value";
        this.valueColumn.Width = 120;
        this.detailColumn.Text = "Detail";
        this.detailColumn.Width = 160;
        this.detailsListView.Name = "detailsListView";
        this.detailsListView.Dock = DockStyle.Fill;
        this.detailsListView.View = View.Details;
        this.detailsListView.FullRowSelect = true;
        this.detailsListView.ListViewItemSorter = this.sorter;
        this.detailsListView.Columns.AddRange(new[] { this.nameColumn, this.valueColumn, this.detailColumn });
        //
        // SetListColumns
        //
        this.Name = "SetListColumns";
        this.Controls.Add(this.detailsListView);
        this.ResumeLayout(false);
    }
}
