using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Plf.CommsCore;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    /// <summary>
    /// The pad's actions: each toolbar button (by its tag) and each request of the set manager opens
    /// the form of that action.
    /// </summary>
    public partial class ConfigHandlerPad
    {
        /// <summary>
        /// The errors of the last transfer, which the error report lists.
        /// </summary>
        private readonly TransferErrors transferErrors = new TransferErrors();

        private void JoinActions()
        {
            foreach (ToolStripItem item in this.toolStrip.Items)
            {
                string tag = item.Tag as string;
                if (item is ToolStripSplitButton split)
                {
                    split.ButtonClick += (s, e) => this.DoAction(tag);
                }
                else if (tag != null)
                {
                    item.Click += (s, e) => this.DoAction(tag);
                }
            }
            this.setManager.SetActivated += (s, e) => this.ShowViewEdit(e.FullPath);
            this.setManager.ApplySet += (s, e) => this.ShowApply(e.FullPath);
            this.setManager.CompareSets += (s, e) => this.ShowCompare();
            this.setManager.NewSet += (s, e) => this.ShowNewSet();
            this.setManager.SaveSet += (s, e) => this.ShowViewEdit(e.FullPath);
            this.setManager.SendSetToUsb += (s, e) => File.Copy(e.FullPath, Path.Combine(e.UsbRootPath, Path.GetFileName(e.FullPath)), true);
        }

        private void DoAction(string tag)
        {
            string set = this.setManager.SelectedSets.FirstOrDefault();
            switch (tag)
            {
                case NewSetTag:
                    this.ShowNewSet();
                    break;
                case ViewEditTag:
                    this.ShowViewEdit(set);
                    break;
                case AddRemoveTag:
                    this.ShowForm(set == null ? null : new ConfigHandlerAddRemoveItems(this.loggingService, set));
                    break;
                case CompareTag:
                    this.ShowCompare();
                    break;
                case ImpExpTag:
                    this.ShowImportExport();
                    break;
                case ErrRepTag:
                    this.ShowForm(new TransferErrorForm(this.transferErrors));
                    break;
                case AcquireTag:
                    this.ShowAcquire();
                    break;
                case ApplyTag:
                    this.ShowApply(set);
                    break;
            }
        }

        /// <summary>
        /// The folder new sets go into: the one selected in the tree, else the root.
        /// </summary>
        private string TargetFolder => this.setManager.SelectedFolder ?? this.setManager.RootPath;

        private void ShowNewSet()
        {
            this.ShowForm(new ConfigHandlerNewSet(this.loggingService, this.TargetFolder));
        }

        private void ShowViewEdit(string set)
        {
            this.ShowForm(set == null ? null : new ConfigHandlerViewEdit(this.loggingService, this.licenceService, set));
        }

        private void ShowAcquire()
        {
            AbstractCommsCore core = DeviceSelector.SelectedCore;
            if (core == null || DeviceSelector.SelectedDevice == null)
            {
                return;
            }
            this.mainForm = new MainForm(core, DeviceSelector.SelectedDevice, this.TargetFolder, this.loggingService);
            this.ShowForm(this.mainForm);
        }

        private void ShowApply(string set)
        {
            if (set != null && DeviceSelector.SelectedCore != null)
            {
                this.ShowForm(new ConfigTransferForm(DeviceSelector.SelectedCore, set, this.transferErrors, this.loggingService));
            }
        }

        /// <summary>
        /// Compares the selected sets, or the sets of a folder chosen in the form.
        /// </summary>
        private void ShowCompare()
        {
            this.ShowForm(new CompareForm(this.loggingService, this.setManager.SelectedSets.ToList(), this.rootPath));
        }

        /// <summary>
        /// Imports or exports sets between the SET folders and a remote root; here, with no remote
        /// system, the SET folders themselves.
        /// </summary>
        private void ShowImportExport()
        {
            this.ShowForm(new ConfigHandlerImportExport(this.licenceService, this.loggingService) { RemoteRootPath = this.rootPath });
        }

        private void ShowForm(Form form)
        {
            form?.Show(this.FindForm());
        }
    }
}
