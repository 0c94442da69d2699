/*
 * A form with two set managers side by side: the local sets folder as the source and a remote root
 * as the target. Opening a set on either side shows a wizard, and when the wizard is confirmed,
 * Transfer copies the chosen files on a background task. RemoteRootPath must be set before the
 * handle is created, because OnHandleCreated copies it to the target manager. Closing the form
 * cancels the most recent transfer.
 */
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// Provides the UI to implement import/exporting of Sets and set folders between systems
    /// </summary>
    public class ConfigHandlerImportExport : Form
    {

        #region [==== Class - Members Accessors, Getters, Setters ====]

        // The full path of the remote device
        public string RemoteRootPath { get; set; }

        #endregion


        private readonly ILicenceService licenceService;

        private readonly ILoggingService loggingService;

        /// <summary>
        /// Each call to Transfer replaces this task, so closing the form cancels only the most
        /// recently started copy.
        /// </summary>
        private CancellableTask transfer;

        // A new folder just gets assigned this name
        private string newFolderName;

        // A flag to indicate whether we want to see the inner data set in the details view or not
        private bool showDetails;

        private IContainer components;

        // The source
        private SetManager sourceSetManager;

        // The target
        private SetManager targetSetManager;

        private Label titleLabel;

        // Outermost
        private TableLayoutPanel outerLayoutPanel;

        private TableLayoutPanel sourceLayoutPanel;

        private TableLayoutPanel targetLayoutPanel;

        private Button closeButton;

        private Label sourceLabel;

        private Label targetLabel;

        private SplitContainer splitContainer;

        /// <summary>
        /// Opening a set on the source side exports it to the target through the export wizard;
        /// opening one on the target side imports it into the source through the import wizard.
        /// </summary>
        public ConfigHandlerImportExport(ILicenceService licenceService, ILoggingService loggingService)
        {
            this.licenceService = licenceService;
            this.loggingService = loggingService;
            InitializeComponent();
            sourceSetManager.SetActivated += (s, e) =>
            {
                // An export goes to the folder selected on the target side. If none is selected,
                // it goes to the remote root.
                using (var wizard = new ConfigHandlerExportWizard(licenceService, loggingService, new List<string> { e.FullPath }, targetSetManager.SelectedFolder ?? RemoteRootPath))
                {
                    if (wizard.ShowDialog(this) == DialogResult.OK)
                    {
                        Transfer(wizard.ExportPanel.FileNameAndPathList, wizard.ExportPanel.DirectoryPath);
                    }
                }
            };
            targetSetManager.SetActivated += (s, e) =>
            {
                // An import goes into the folder selected on the source side. If none is selected,
                // it goes into the source root.
                using (var wizard = new ConfigHandlerImportWizard(licenceService, loggingService, e.FullPath, sourceSetManager.SelectedFolder ?? sourceSetManager.RootPath))
                {
                    if (wizard.ShowDialog(this) == DialogResult.OK)
                    {
                        Transfer(wizard.ImportPanel.FileNameAndPathList, wizard.ImportPanel.TargetFolderPath);
                    }
                }
            };
        }

        /// <summary>
        /// The target side shows the remote root; set before the set managers load their folders.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            targetSetManager.RootPath = RemoteRootPath;
            base.OnHandleCreated(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The null check covers a form closed before any transfer has started.
            transfer?.Cancel();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Copies the set files into the folder on a worker thread; a set of the same name already
        /// there is kept, and the failure logged.
        /// </summary>
        private void Transfer(List<string> files, string folder)
        {
            transfer = new CancellableTask();
            transfer.Run(token =>
            {
                foreach (string file in files)
                {
                    // Cancellation is checked between files, so a copy already under way finishes
                    // first.
                    if (token.IsCancellationRequested)
                    {
                        return;
                    }
                    try
                    {
                        // The file keeps its name in the new folder. For example, a file at
                        // C:\a\Set1.cfg copied into D:\sets becomes D:\sets\Set1.cfg. File.Copy
                        // does not overwrite here, so an existing file of that name raises
                        // IOException.
                        File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
                    }
                    catch (IOException ex)
                    {
                        // A failure is logged and the loop goes on to the next file. Only
                        // IOException is caught.
                        loggingService?.Error(GetType(), "Set not transferred: " + file, ex);
                    }
                }
            });
        }

        /// <summary>
        /// The source manager is rooted at the config sets folder here, while the target is left
        /// without a root until OnHandleCreated. The close button's Cancel result, together with
        /// CancelButton, makes Escape close the form as well.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            titleLabel = new Label { Name = "titleLabel", Text = "Import / Export", Dock = DockStyle.Fill, AutoSize = true };
            sourceLabel = new Label { Name = "sourceLabel", Text = "Source", AutoSize = true };
            targetLabel = new Label { Name = "targetLabel", Text = "Target", AutoSize = true };
            sourceSetManager = new SetManager(licenceService, loggingService) { Name = "sourceSetManager", Dock = DockStyle.Fill, RootPath = ConfigHandlerFileManager.ConfigSetsFolder };
            targetSetManager = new SetManager(licenceService, loggingService) { Name = "targetSetManager", Dock = DockStyle.Fill };
            sourceLayoutPanel = NewSideLayout("sourceLayoutPanel", sourceLabel, sourceSetManager);
            targetLayoutPanel = NewSideLayout("targetLayoutPanel", targetLabel, targetSetManager);
            splitContainer = new SplitContainer { Name = "splitContainer", Dock = DockStyle.Fill };
            splitContainer.Panel1.Controls.Add(sourceLayoutPanel);
            splitContainer.Panel2.Controls.Add(targetLayoutPanel);
            closeButton = new Button { Name = "closeButton", Text = "Close", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right };
            closeButton.Click += (s, e) => Close();
            outerLayoutPanel = new TableLayoutPanel { Name = "outerLayoutPanel", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            outerLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            outerLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            outerLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            outerLayoutPanel.Controls.Add(titleLabel, 0, 0);
            outerLayoutPanel.Controls.Add(splitContainer, 0, 1);
            outerLayoutPanel.Controls.Add(closeButton, 0, 2);
            Name = "ConfigHandlerImportExport";
            Text = "Import / Export";
            ClientSize = new System.Drawing.Size(900, 600);
            CancelButton = closeButton;
            Controls.Add(outerLayoutPanel);
        }

        /// <summary>
        /// Builds a two-row panel for one side: the label takes the height it needs and the manager
        /// fills the rest.
        /// </summary>
        private static TableLayoutPanel NewSideLayout(string name, Label label, SetManager manager)
        {
            var panel = new TableLayoutPanel { Name = name, Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 2 };
            panel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panel.Controls.Add(label, 0, 0);
            panel.Controls.Add(manager, 0, 1);
            return panel;
        }
    }
}
