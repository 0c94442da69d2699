using Selronex.Toolkit.Addins.XmlSync.Helper;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Common.Config;
using Selronex.Toolkit.CustomControls;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Wizard.Ui;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.XmlSync
{
    /// <summary>
    /// Xml Sync Panel handles the UI response from Xml Sync Wizard
    /// </summary>
    public class XMLSyncPanel : UserControl
    {
        private readonly ISystemConfigProvider configProvider;
        private readonly ILoggingService loggingService;

        private IEndPointProvider endPoints;

        private IContainer components;

        private WizardSheet wizardSheet1;

        /// <summary>
        /// Starts empty, so ReportData returns an empty string rather than null until something
        /// assigns it.
        /// </summary>
        private string reportData = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="XMLSyncPanel"/> class.
        /// </summary>
        /// <param name="configProvider">The system config provider.</param>
        /// <param name="loggingService">The logging service.</param>
        /// <exception cref="System.ArgumentNullException">configProvider
        /// or
        /// loggingService</exception>
        public XMLSyncPanel(ISystemConfigProvider configProvider, ILoggingService loggingService)
        {
            this.configProvider = configProvider ?? throw new ArgumentNullException(nameof(configProvider));
            this.loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));

            // InitializeComponent creates wizardSheet1, so it has to run before InitialiseWizard
            // adds pages to it; otherwise the sheet is null.
            InitializeComponent();

            // The endpoint provider is read once, before the pages are built, because the
            // connection-check page is handed it in its constructor.
            this.endPoints = GetEndPoints();

            InitialiseWizard();
        }

        /// <summary>
        /// Gets or sets the remote address.
        /// </summary>
        /// <value>
        /// The remote address.
        /// </value>
        public string RemoteAddress { get; set; }

        /// <summary>
        /// Gets or sets the report data.
        /// </summary>
        /// <value>
        /// The report data.
        /// </value>
        public string ReportData
        {
            get
            {
                return this.reportData;
            }

            set
            {
                this.reportData = value;
            }
        }

        /// <summary>
        /// Initialises the wizard.
        /// </summary>
        private void InitialiseWizard()
        {
            // Pages are shown in the order they are added: welcome, connection check, sync,
            // completion. The two middle pages receive this panel itself.
            this.wizardSheet1.Pages.Add(new WizardStartPage(this.loggingService));
            this.wizardSheet1.Pages.Add(new WizardMiddleCheckConnection(this.loggingService, this, this.endPoints));
            this.wizardSheet1.Pages.Add(new WizardMiddleSyncXml(this.loggingService, this));
            this.wizardSheet1.Pages.Add(new WizardCompletePage(this.loggingService));
        }

        /// <summary>
        /// Gets the end points.
        /// </summary>
        /// <returns>Will return the IEndPointProvider.</returns>
        private IEndPointProvider GetEndPoints()
        {
            // The endpoint is looked up under the "xml" key and is only read here, during
            // construction.
            return this.configProvider.SyncEndPoint("xml");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardSheet1 = new WizardSheet();
            this.SuspendLayout();
            // 
            // wizardSheet1
            // 
            this.wizardSheet1.Dock = DockStyle.Fill;
            this.wizardSheet1.Location = new Point(0, 0);
            this.wizardSheet1.Name = "wizardSheet1";
            this.wizardSheet1.Size = new Size(640, 288);
            this.wizardSheet1.TabIndex = 0;
            // 
            // XMLSyncPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.wizardSheet1);
            this.MinimumSize = new Size(640, 280);
            this.Name = "XMLSyncPanel";
            this.Size = new Size(640, 288);
            this.ResumeLayout(false);
        }
    }
}
