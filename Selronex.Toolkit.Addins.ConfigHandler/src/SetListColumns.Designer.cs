using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Addins.ConfigHandler;
using Selronex.Toolkit.Plf.MessageParser;

partial class SetListColumns
{
    public SetListColumns()
    {
        this.sorter = new ConfigHandlerListViewSorter();
        InitializeComponent();
    }

    /// <summary>
    /// Lists each field of each configuration of the set file (none for no file): its name, its
    /// value with units, and the configuration it belongs to.
    /// </summary>
    internal void ShowSet(string path)
    {
        this.detailsListView.Items.Clear();
        if (path == null)
        {
            return;
        }

        foreach (var config in ConfigSetFileHandler.Read(path).Sets.SelectMany(s => s.Configurations))
        {
            foreach (MessageField field in config.FieldsOrGivenValues)
            {
                string value = (System.Convert.ToString((object)field.Value, CultureInfo.InvariantCulture) + " " + field.Units).Trim();
                this.detailsListView.Items.Add(new ListViewItem(new[] { field.Name, value, config.Item?.Name ?? config.ParameterIdWithOffset + "/" + config.ConfigurationId }));
            }
        }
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
