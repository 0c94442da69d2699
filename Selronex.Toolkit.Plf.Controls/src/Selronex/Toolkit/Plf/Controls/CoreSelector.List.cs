/*
 * Keeps a list box filled with the comms cores from the ICommsCores service and tracks which one
 * the user picked. Each added or removed core triggers a full refill on the control's thread. The
 * refill restores the previous pick if that core is still listed. SelectionChanged is raised only
 * when the pick moves to a different core.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// Lists the program's comms cores; choosing one makes it the selected core.
    /// </summary>
    public partial class CoreSelector
    {
        private readonly ICommsCores commsCores;

        private ListBox coreList;

        public CoreSelector()
        {
            this.loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
            this.commsCores = ServiceLocator.Current.GetInstance<ICommsCores>();
            this.InitializeComponent();
            this.commsCores.CommsCoreAdded += this.OnCoresChanged;
            this.commsCores.CommsCoreRemoved += this.OnCoresChanged;
            this.FillList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooked so the service stops calling into a disposed control.
                this.commsCores.CommsCoreAdded -= this.OnCoresChanged;
                this.commsCores.CommsCoreRemoved -= this.OnCoresChanged;
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void OnCoresChanged(object sender, CommsCoreEventArgs e)
        {
            UiThread.Run(this, this.FillList);
        }

        private void FillList()
        {
            // Clearing and re-adding keeps the list in the service's current order, and ToList
            // takes a snapshot of it first.
            this.coreList.Items.Clear();
            foreach (AbstractCommsCore core in this.commsCores.ToList())
            {
                this.coreList.Items.Add(core);
            }

            // The previous pick is restored only if it is still present. Restoring it raises no
            // event, because it equals selectedCore.
            if (this.selectedCore != null && this.coreList.Items.Contains(this.selectedCore))
            {
                this.coreList.SelectedItem = this.selectedCore;
            }
        }

        private void OnListSelectionChanged(object sender, EventArgs e)
        {
            var core = this.coreList.SelectedItem as AbstractCommsCore;
            // Nothing selected (as during a refill's clear) and a reselection of the same core
            // both raise no event.
            if (core != null && core != this.selectedCore)
            {
                this.selectedCore = core;
                this.SelectionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new GroupBox { Text = "Comms core", Dock = DockStyle.Fill };
            this.tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill };
            this.coreList = new ListBox { Dock = DockStyle.Fill };
            this.coreList.SelectedIndexChanged += this.OnListSelectionChanged;
            this.tableLayoutPanel1.Controls.Add(this.coreList);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.groupBox1);
            this.Size = new System.Drawing.Size(240, 160);
        }
    }
}
