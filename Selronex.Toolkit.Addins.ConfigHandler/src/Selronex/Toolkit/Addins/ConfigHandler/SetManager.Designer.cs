using System;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    partial class SetManager
    {
        /// <summary>
        /// Builds the folder tree, the set list and the set details, and passes the list's requests on
        /// as the manager's events.
        /// </summary>
        public SetManager(ILicenceService licenceService, ILoggingService loggingService)
        {
            this.licenceService = licenceService;
            this.loggingService = loggingService;
            InitializeComponent();
            this.folderSetPanel.NodeSelected += (s, e) =>
            {
                currentRegion = SelectedRegion.FolderTree;
                this.setListPanel.ShowSets(this.folderSetPanel.SelectedPath);
            };
            this.setListPanel.SetActivated += (s, e) => SetActivated?.Invoke(this, e);
            this.setListPanel.SelectionChanged += (s, e) =>
            {
                currentRegion = SelectedRegion.SetBrowser;
                if (ShowSetDetails)
                {
                    this.setListColumns.ShowSet(this.setListPanel.SelectedSet);
                }

                SelectionChanged?.Invoke(this, e);
            };
            this.setListPanel.ApplyRequested += (s, e) => ApplySet?.Invoke(this, new SetEventArgs(this.setListPanel.SelectedSet));
            this.setListPanel.UsbSendRequested += (s, e) => SendSetToUsb?.Invoke(this, e);
            this.setListPanel.CompareRequested += (s, e) => CompareSets?.Invoke(this, e);
            this.setListPanel.NewSetRequested += (s, e) => NewSet?.Invoke(this, e);
            this.setListPanel.SaveRequested += (s, e) => SaveSet?.Invoke(this, e);
            this.setListColumns.Click += (s, e) => currentRegion = SelectedRegion.SetDetails;
        }

        /// <summary>
        /// Shows the set folders under the root when the manager is first shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.folderSetPanel.ShowFolders(RootPath);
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
            this.outerSplitContainer = new SplitContainer();
            this.innerSplitContainer = new SplitContainer();
            this.folderSetPanel = new FolderSetPanel(this.licenceService, this.loggingService);
            this.setListPanel = new SetListPanel(this.licenceService, this.loggingService);
            this.setListColumns = new SetListColumns();
            ((System.ComponentModel.ISupportInitialize)this.outerSplitContainer).BeginInit();
            this.outerSplitContainer.Panel1.SuspendLayout();
            this.outerSplitContainer.Panel2.SuspendLayout();
            this.outerSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.innerSplitContainer).BeginInit();
            this.innerSplitContainer.Panel1.SuspendLayout();
            this.innerSplitContainer.Panel2.SuspendLayout();
            this.innerSplitContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // outerSplitContainer: folder tree above the sets
            //
            this.outerSplitContainer.Name = "outerSplitContainer";
            this.outerSplitContainer.Dock = DockStyle.Fill;
            this.outerSplitContainer.Orientation = Orientation.Horizontal;
            this.outerSplitContainer.Panel1.Controls.Add(this.folderSetPanel);
            this.outerSplitContainer.Panel2.Controls.Add(this.innerSplitContainer);
            //
            // innerSplitContainer: the set list above the details of the selected set
            //
            this.innerSplitContainer.Name = "innerSplitContainer";
            this.innerSplitContainer.Dock = DockStyle.Fill;
            this.innerSplitContainer.Orientation = Orientation.Horizontal;
            this.innerSplitContainer.Panel1.Controls.Add(this.setListPanel);
            this.innerSplitContainer.Panel2.Controls.Add(this.setListColumns);
            //
            // panels
            //
            this.folderSetPanel.Name = "folderSetPanel";
            this.folderSetPanel.Dock = DockStyle.Fill;
            this.setListPanel.Name = "setListPanel";
            this.setListPanel.Dock = DockStyle.Fill;
            this.setListColumns.Name = "setListColumns";
            this.setListColumns.Dock = DockStyle.Fill;
            //
            // SetManager
            //
            this.Name = "SetManager";
            this.Controls.Add(this.outerSplitContainer);
            this.innerSplitContainer.Panel1.ResumeLayout(false);
            this.innerSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.innerSplitContainer).EndInit();
            this.innerSplitContainer.ResumeLayout(false);
            this.outerSplitContainer.Panel1.ResumeLayout(false);
            this.outerSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.outerSplitContainer).EndInit();
            this.outerSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
