using System;
using System.IO;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.MessageParser;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    public partial class ConfigHandlerViewEdit
    {
        /// <summary>
        /// The set file shown.
        /// </summary>
        private readonly string r_path;

        /// <summary>
        /// Shows the sets of a file: its products, the configuration items of the selected one, and
        /// the values of the selected item, which Edit changes and Save writes back.
        /// </summary>
        public ConfigHandlerViewEdit(ILoggingService loggingService, ILicenceService licenceService, string path)
        {
            r_loggingService = loggingService;
            r_licenceService = licenceService;
            r_path = path;
            m_configSetMulti = ConfigSetFileHandler.Read(path);
            m_currentFormState = ViewMode.Summary;
            InitializeComponent();
            labelTitle.Text = Path.GetFileNameWithoutExtension(path);
            foreach (ConfigSetSingle set in m_configSetMulti.Sets)
            {
                dataGridViewProducts.Rows.Add(Descriptions.Find(set.DeviceType)?.Name ?? set.DeviceType.ToString(), set.Configurations.Count, set.ParameterOffset);
            }
            ShowItems(0);
        }

        private void ShowItems(int setIndex)
        {
            dataGridViewItems.Rows.Clear();
            m_configSetSingle = setIndex >= 0 && setIndex < m_configSetMulti.Sets.Count ? m_configSetMulti.Sets[setIndex] : null;
            foreach (ConfigurationMessage config in m_configSetSingle?.Configurations ?? new System.Collections.Generic.List<ConfigurationMessage>())
            {
                dataGridViewItems.Rows.Add(config.Item?.Name, config.ParameterIdWithOffset - m_configSetSingle.ParameterOffset, config.ConfigurationId);
            }
            ShowItem();
        }

        private void ShowItem()
        {
            m_currentRow = dataGridViewItems.CurrentRow?.Index ?? -1;
            buttonEdit.Enabled = m_currentRow >= 0;
            if (m_currentRow >= 0 && !Disposing)
            {
                configViewer.Config = m_configSetSingle.Configurations[m_currentRow];
            }
        }

        private void OnEdit(object sender, EventArgs e)
        {
            int row = m_currentRow;
            ConfigSetSingle set = m_configSetSingle;
            var form = new ConfigEditForm(r_loggingService, set.Configurations[row], set.ParameterOffset);
            form.FormClosed += (s, args) =>
            {
                if (form.DialogResult == DialogResult.OK)
                {
                    set.Configurations[row] = form.Configuration;
                    m_currentFormState = ViewMode.Editing;
                    ShowItem();
                }
            };
            form.Show(this);
        }

        private void OnSave(object sender, EventArgs e)
        {
            ConfigSetFileHandler.Write(r_path, m_configSetMulti);
            m_currentFormState = ViewMode.Summary;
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
            this.tableLayoutPanelMain = new TableLayoutPanel { Name = "tableLayoutPanelMain", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            this.tableLayoutPanelButtons = new TableLayoutPanel { Name = "tableLayoutPanelButtons", Dock = DockStyle.Fill, ColumnCount = 3, AutoSize = true };
            this.labelTitle = new Label { Name = "labelTitle", AutoSize = true };
            this.splitContainer = new SplitContainer { Name = "splitContainer", Dock = DockStyle.Fill };
            this.dataGridViewProducts = MainForm.NewGrid("dataGridViewProducts", kTableDataProductName, kTableDataNumItems, kTableDataOffset);
            this.dataGridViewProducts.Dock = DockStyle.Top;
            this.dataGridViewProducts.Height = 80;
            this.dataGridViewProducts.SelectionChanged += (s, e) =>
            {
                if (!Disposing)
                {
                    ShowItems(dataGridViewProducts.CurrentRow?.Index ?? 0);
                }
            };
            this.dataGridViewItems = MainForm.NewGrid("dataGridViewItems", kTDataConfigItem, kTDataParamID, kTDataConfigID);
            this.dataGridViewItems.SelectionChanged += (s, e) => ShowItem();
            this.configViewer = new ConfigViewer { Name = "configViewer", Dock = DockStyle.Fill };
            this.splitContainer.Panel1.Controls.Add(this.dataGridViewItems);
            this.splitContainer.Panel1.Controls.Add(this.dataGridViewProducts);
            this.splitContainer.Panel2.Controls.Add(this.configViewer);
            this.buttonEdit = new Button { Name = "buttonEdit", Text = "Edit", Enabled = false };
            this.buttonSave = new Button { Name = "buttonSave", Text = "Save" };
            this.buttonClose = new Button { Name = "buttonClose", Text = "Close" };
            this.buttonEdit.Click += OnEdit;
            this.buttonSave.Click += OnSave;
            this.buttonClose.Click += (s, e) => Close();
            this.tableLayoutPanelButtons.Controls.AddRange(new Control[] { this.buttonEdit, this.buttonSave, this.buttonClose });
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tableLayoutPanelMain.Controls.Add(this.labelTitle, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.splitContainer, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelButtons, 0, 2);
            this.Name = "ConfigHandlerViewEdit";
            this.Text = kPumpSet;
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.tableLayoutPanelMain);
        }
    }
}
