/*
 * Keeps one tab per identified device that the chosen control accepts, titled with the device and
 * core names. Controls come from the factory or are created from controlType. Each is asked
 * IsDeviceValid before it is attached, and a rejected control is disposed with no tab made. Tabs
 * are built on load for devices already identified, then follow the service's DeviceIdentified and
 * DeviceRemoved events on the control's thread. Unlike the per-core tabs, pages are added to and
 * removed from the tab control directly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonServiceLocator;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;

namespace Selronex.Toolkit.Plf.Controls
{
    /// <summary>
    /// One tab per identified device that the control type accepts (IsDeviceValid); each tab holds a
    /// new control of ControlType (or from Factory) attached to its device.
    /// </summary>
    public partial class TabPerDevice
    {
        private readonly ICommsCores commsCores;

        public TabPerDevice()
        {
            this.loggingService = ServiceLocator.Current.GetInstance<ILoggingService>();
            this.commsCores = ServiceLocator.Current.GetInstance<ICommsCores>();
            this.InitializeComponent();
            this.commsCores.DeviceIdentified += this.OnDeviceIdentified;
            this.commsCores.DeviceRemoved += this.OnDeviceRemoved;
        }

        /// <summary>Gets the controls of the tabs.</summary>
        public IControlPerDevice[] DeviceControls
        {
            get { return this.tabControl.TabPages.Cast<TabPage>().Select(p => p.Tag).OfType<IControlPerDevice>().ToArray(); }
        }

        /// <summary>Makes one tab for each identified device that has none.</summary>
        public void RebuildTabs()
        {
            foreach (AbstractCommsCore core in this.commsCores.ToList())
            {
                // Only devices whose status is Identified get tabs here; the rest are passed over.
                foreach (Device dev in core.DeviceIdentifier.Devices.Where(d => d.Status == DeviceStatus.Identified))
                {
                    this.AddDevice(core, dev);
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.RebuildTabs();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.commsCores.DeviceIdentified -= this.OnDeviceIdentified;
                this.commsCores.DeviceRemoved -= this.OnDeviceRemoved;
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void OnDeviceIdentified(object sender, CoreDeviceEventArgs e)
        {
            UiThread.Run(this, () => this.AddDevice(e.Core, e.Device));
        }

        private void OnDeviceRemoved(object sender, CoreDeviceEventArgs e)
        {
            UiThread.Run(this, () =>
            {
                foreach (TabPage page in this.tabControl.TabPages.Cast<TabPage>().ToList())
                {
                    var control = page.Tag as IControlPerDevice;
                    // A snapshot, because pages are removed during the loop. DeviceDeleting comes
                    // before the page is removed and disposed.
                    if (control != null && control.TargetDevice == e.Device)
                    {
                        control.DeviceDeleting();
                        this.tabControl.TabPages.Remove(page);
                        page.Dispose();
                    }
                }
            });
        }

        private void AddDevice(AbstractCommsCore core, Device dev)
        {
            // A device that already has a tab is skipped, so a device identified again, or a
            // rebuild after load, makes no second tab.
            if ((this.factory == null && this.controlType == null) || this.DeviceControls.Any(c => c.TargetDevice == dev))
            {
                return;
            }

            IControlPerDevice control = this.factory != null ? this.factory() : (IControlPerDevice)Activator.CreateInstance(this.controlType);
            // The check runs on a freshly made control, so every device costs one instance even
            // when it is rejected.
            if (!control.IsDeviceValid(core, dev))
            {
                (control as IDisposable)?.Dispose();
                return;
            }

            control.AttachDevice(core, dev);
            // Titles read device, then core: a device Pump on core COM3 gives Pump (COM3).
            var page = new TabPage(string.Format("{0} ({1})", dev.Name, core.Name)) { Tag = control };
            // A control that is not a WinForms Control still gets an empty tab and is still found
            // through Tag.
            var asControl = control as Control;
            if (asControl != null)
            {
                asControl.Dock = DockStyle.Fill;
                page.Controls.Add(asControl);
            }

            this.tabControl.TabPages.Add(page);
            this.loggingService?.DebugFormatted("Tab for {0} on {1}", dev.Name, core.Name);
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
