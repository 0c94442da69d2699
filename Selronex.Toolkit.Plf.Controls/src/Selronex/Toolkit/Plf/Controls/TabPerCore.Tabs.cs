/*
 * Keeps one tab per comms core. Each tab holds a control made by the factory or, failing that,
 * created from controlType, and attached to its core. Tabs are built for existing cores on load
 * and for new cores as the service reports them. When a core goes, its control is told through
 * CoreDeleting and its tab is removed. Pages pass through TabsPerCoreManager, and each page's Tag
 * holds its control, which is where CoreControls and the duplicate check look.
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
    /// One tab per comms core; each tab holds a new control of ControlType (or from Factory)
    /// attached to its core.
    /// </summary>
    public partial class TabPerCore
    {
        private readonly ICommsCores commsCores;

        public TabPerCore()
        {
            this.loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
            this.commsCores = ServiceLocator.Current.GetInstance<ICommsCores>();
            this.InitializeComponent();
            this.manager = new TabsPerCoreManager(this.tabControl);
            this.commsCores.CommsCoreAdded += this.OnCoreAdded;
            this.commsCores.CommsCoreRemoved += this.OnCoreRemoved;
        }

        /// <summary>Gets the controls of the tabs.</summary>
        public IControlPerCore[] CoreControls
        {
            // Pages whose Tag is not an IControlPerCore are skipped.
            get { return this.tabControl.TabPages.Cast<TabPage>().Select(p => p.Tag).OfType<IControlPerCore>().ToArray(); }
        }

        /// <summary>Makes one tab for each core that has none.</summary>
        public void RebuildTabs()
        {
            foreach (AbstractCommsCore core in this.commsCores.ToList())
            {
                this.AddCore(core);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Built on load rather than in the constructor, so a factory or controlType set
            // between construction and load is used.
            this.RebuildTabs();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.handle = this.Handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.commsCores.CommsCoreAdded -= this.OnCoreAdded;
                this.commsCores.CommsCoreRemoved -= this.OnCoreRemoved;
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void OnCoreAdded(object sender, CommsCoreEventArgs e)
        {
            UiThread.Run(this, () => this.AddCore(e.Core));
        }

        private void OnCoreRemoved(object sender, CommsCoreEventArgs e)
        {
            UiThread.Run(this, () =>
            {
                // A snapshot, because pages are removed during the loop. The control is told
                // before its page is removed and disposed.
                foreach (TabPage page in this.tabControl.TabPages.Cast<TabPage>().ToList())
                {
                    var control = page.Tag as IControlPerCore;
                    if (control != null && control.TargetCore == e.Core)
                    {
                        control.CoreDeleting();
                        this.manager.Remove(page);
                        page.Dispose();
                    }
                }
            });
        }

        private void AddCore(AbstractCommsCore core)
        {
            // Nothing is made until a factory or control type is set. A core that already has a
            // tab is skipped, so repeat calls to RebuildTabs add nothing new.
            if ((this.factory == null && this.controlType == null) || this.CoreControls.Any(c => c.TargetCore == core))
            {
                return;
            }

            // The factory takes precedence over controlType. CreateInstance needs a public
            // parameterless constructor, and the cast throws if the type does not implement
            // IControlPerCore.
            IControlPerCore control = this.factory != null ? this.factory() : (IControlPerCore)Activator.CreateInstance(this.controlType);
            control.AttachCore(core);
            var page = new TabPage(core.Name) { Tag = control };
            // A control that is not a WinForms Control still gets a tab, left empty, and is still
            // found through Tag.
            var asControl = control as Control;
            if (asControl != null)
            {
                asControl.Dock = DockStyle.Fill;
                page.Controls.Add(asControl);
            }

            this.manager.Add(page);
            this.loggingService?.DebugFormatted("Tab for core {0}", core.Name);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new TabControl { Dock = DockStyle.Fill };
            this.Controls.Add(this.tabControl);
            this.Size = new System.Drawing.Size(480, 320);
        }
    }
}
