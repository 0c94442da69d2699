using System;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public partial class ConfigHandlerAddRemoveItems
    {
        private readonly string path;

        private readonly ConfigSetMulti sets;

        /// <summary>
        /// Lists the configurations of a set (includes) and the others its device's description has
        /// (excludes); activating an item moves it to the other list, and OK writes the set.
        /// </summary>
        public ConfigHandlerAddRemoveItems(ILoggingService loggingService, string path)
        {
            this.loggingService = loggingService;
            this.path = path;
            this.sets = ConfigSetFileHandler.Read(path);
            this.setNames = this.sets.Sets.Select(s => s.SetName).ToList();
            InitializeComponent();
            ConfigSetSingle set = this.sets.Sets.FirstOrDefault();
            ConfigurationItems items = set == null ? null : Descriptions.Find(set.DeviceType)?.ConfigurationItems;
            for (int i = 0; items != null && i < items.Count; i++)
            {
                ConfigurationItem item = items[i];
                bool included = set.Configurations.Any(c => c.ParameterIdWithOffset == item.ParameterId + set.ParameterOffset && c.ConfigurationId == item.ConfigurationType);
                var listItem = new ListViewItem(item.Name) { Tag = item, Name = item.ID };
                listItem.SubItems.Add(item.ParameterId.ToString());
                listItem.SubItems.Add(item.ConfigurationType.ToString());
                (included ? includesListView : excludesListView).Items.Add(listItem);
            }
            infoTextBox.Text = string.Join(Separator, setNames);
        }

        private void Move(ListView from, ListView to)
        {
            foreach (ListViewItem item in from.SelectedItems.Cast<ListViewItem>().ToList())
            {
                from.Items.Remove(item);
                item.Selected = false;
                to.Items.Add(item);
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            ConfigSetSingle set = this.sets.Sets.First();
            var kept = includesListView.Items.Cast<ListViewItem>().Select(i => (ConfigurationItem)i.Tag).ToList();
            var excluded = excludesListView.Items.Cast<ListViewItem>().Select(i => (ConfigurationItem)i.Tag).ToList();
            set.Configurations.RemoveAll(c => excluded.Any(k => c.ParameterIdWithOffset == k.ParameterId + set.ParameterOffset && c.ConfigurationId == k.ConfigurationType));
            foreach (ConfigurationItem item in kept.Where(k => !set.Configurations.Any(c => c.ParameterIdWithOffset == k.ParameterId + set.ParameterOffset && c.ConfigurationId == k.ConfigurationType)))
            {
                set.Configurations.Add(new ConfigurationMessage(set.DeviceType, item.ParameterId + set.ParameterOffset, item.ConfigurationType, null, loggingService));
            }
            ConfigSetFileHandler.Write(path, sets);
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        private static ListView NewList(string name)
        {
            var list = new ListView { Name = name, Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false };
            list.Columns.Add(SubNameItemName, "Item", 180);
            list.Columns.Add(SubNameParamID, "Param ID");
            list.Columns.Add(SubNameConfigID, "Config ID");
            return list;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.includesSorter = new ConfigHandlerListViewSorter();
            this.excludesSorter = new ConfigHandlerListViewSorter();
            this.includesListView = NewList("includesListView");
            this.excludesListView = NewList("excludesListView");
            this.includesListView.ListViewItemSorter = this.includesSorter;
            this.excludesListView.ListViewItemSorter = this.excludesSorter;
            this.includesListView.ItemActivate += (s, e) => Move(includesListView, excludesListView);
            this.excludesListView.ItemActivate += (s, e) => Move(excludesListView, includesListView);
            this.includesLabel = new Label { Name = "includesLabel", Text = "Included", Dock = DockStyle.Top };
            this.excludesLabel = new Label { Name = "excludesLabel", Text = "Excluded", Dock = DockStyle.Top };
            this.infoTextBox = new RichTextBox { Name = "infoTextBox", Dock = DockStyle.Bottom, Height = 40, ReadOnly = true };
            this.okButton = new Button { Name = "okButton", Text = "OK", Dock = DockStyle.Right };
            this.closeButton = new Button { Name = "closeButton", Text = "Close", Dock = DockStyle.Right };
            this.okButton.Click += OnOk;
            this.closeButton.Click += (s, e) => Close();
            this.splitContainer = new SplitContainer { Name = "splitContainer", Dock = DockStyle.Fill };
            this.splitContainer.Panel1.Controls.Add(this.includesListView);
            this.splitContainer.Panel1.Controls.Add(this.includesLabel);
            this.splitContainer.Panel2.Controls.Add(this.excludesListView);
            this.splitContainer.Panel2.Controls.Add(this.excludesLabel);
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(this.okButton);
            buttons.Controls.Add(this.closeButton);
            this.Name = "ConfigHandlerAddRemoveItems";
            this.Text = PumpSetFolder;
            this.ClientSize = new System.Drawing.Size(640, 420);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.infoTextBox);
            this.Controls.Add(buttons);
        }
    }
}
