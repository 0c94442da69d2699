using System.Windows.Forms;
using ICSharpCode.Core;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;

namespace Selronex.Toolkit.Addins.OverView
{
    public partial class OverViewPad
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OverViewPad"/> class.
        /// </summary>
        public OverViewPad(ILoggingService loggingService, ICommsCores commsCores, IDeviceSelector deviceSelector, IResourceService resourceService)
        {
            this.loggingService = loggingService;
            this.commsCores = commsCores;
            this.deviceSelector = deviceSelector;
            this.resourceService = resourceService;
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets the panel of the pad.
        /// </summary>
        internal OverViewPanel Panel => this.overViewPanel;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.blnClosed = true;
                this.components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.overViewPanel = new OverViewPanel(this.deviceSelector, this.commsCores, this.loggingService);
            this.SuspendLayout();
            this.overViewPanel.Dock = DockStyle.Fill;
            this.overViewPanel.Name = "overViewPanel";
            this.Controls.Add(this.overViewPanel);
            this.Name = "OverViewPad";
            this.Size = new System.Drawing.Size(1000, 640);
            this.ResumeLayout(false);
        }
    }
}
