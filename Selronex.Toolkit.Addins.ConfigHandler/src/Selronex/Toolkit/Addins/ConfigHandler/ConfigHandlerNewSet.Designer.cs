using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public partial class ConfigHandlerNewSet
    {
        private readonly string folder;

        /// <summary>
        /// Lists the equipment of the device descriptions (filtered by name); OK writes a new set of
        /// the selected one, with all its configurations, into the folder.
        /// </summary>
        public ConfigHandlerNewSet(ILoggingService logging, string folder)
        {
            r_logging = logging;
            this.folder = folder;
            InitializeComponent();
            ShowHosts();
        }

        private void ShowHosts()
        {
            dataGridViewHosts.Rows.Clear();
            foreach (DeviceType type in RepositoryData.DeviceTypes ?? Enumerable.Empty<DeviceType>())
            {
                if (!m_filterEnabled || type.Name.IndexOf(m_nameFilter, System.StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    dataGridViewHosts.Rows[dataGridViewHosts.Rows.Add(type.Generation, type.Name)].Tag = type;
                }
            }
        }

        private void OnOk(object sender, EventArgs e)
        {
            var type = dataGridViewHosts.CurrentRow?.Tag as DeviceType;
            if (type == null)
            {
                return;
            }
            var set = new ConfigSetSingle { SetName = type.Name, DeviceType = type.Generation };
            for (int i = 0; i < type.ConfigurationItems.Count; i++)
            {
                ConfigurationItem item = type.ConfigurationItems[i];
                set.Configurations.Add(new ConfigurationMessage(type.Generation, item.ParameterId, item.ConfigurationType, null, r_logging));
            }
            var sets = new ConfigSetMulti();
            sets.Sets.Add(set);
            string name = type.Name;
            for (int n = 2; File.Exists(Path.Combine(folder, name + ConfigHandlerFileManager.SetExtensions[0])); n++)
            {
                name = type.Name + " " + n;
            }
            ConfigSetFileHandler.Write(Path.Combine(folder, name + ConfigHandlerFileManager.SetExtensions[0]), sets);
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelFilter = new Label { Name = "labelFilter", Text = "Filter", Dock = DockStyle.Top };
            this.textBoxFilter = new TextBox { Name = "textBoxFilter", Dock = DockStyle.Top };
            this.textBoxFilter.TextChanged += (s, e) =>
            {
                m_nameFilter = textBoxFilter.Text;
                m_filterEnabled = m_nameFilter.Length > 0;
                ShowHosts();
            };
            this.dataGridViewHosts = MainForm.NewGrid("dataGridViewHosts", kEquipmentID, kEquipmentName);
            this.buttonOk = new Button { Name = "buttonOk", Text = "OK", Dock = DockStyle.Right };
            this.buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", Dock = DockStyle.Right };
            this.buttonOk.Click += OnOk;
            this.buttonCancel.Click += (s, e) => Close();
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(this.buttonOk);
            buttons.Controls.Add(this.buttonCancel);
            this.Name = "ConfigHandlerNewSet";
            this.Text = "New Set";
            this.ClientSize = new System.Drawing.Size(420, 360);
            this.Controls.Add(this.dataGridViewHosts);
            this.Controls.Add(this.textBoxFilter);
            this.Controls.Add(this.labelFilter);
            this.Controls.Add(buttons);
        }
    }
}
