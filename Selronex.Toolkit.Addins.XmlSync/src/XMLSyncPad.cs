namespace Selronex.Toolkit.Addins.XmlSync
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using ICSharpCode.Core;

    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Modules.Core;

    /// <summary>
    /// Defines the <see cref="XMLSyncPad" />
    /// </summary>
    public class XMLSyncPad : UserControl, IPad
    {
        #region Fields

        private readonly ISystemConfigProvider configProvider;
        private readonly IResourceService resourceService;
        private readonly ILoggingService loggingService;
        private IContainer components;
        private XMLSyncPanel xmlSyncPanel1;
        /// <summary>
        /// Starts true, so the pad can be closed until something sets SafeToClose to false.
        /// </summary>
        private bool _safeToClose = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="XMLSyncPad"/> class.
        /// </summary>
        /// <param name="configProvider">The configProvider<see cref="ISystemConfigProvider"/></param>
        /// <param name="resourceService">The resourceService<see cref="IResourceService"/></param>
        /// <param name="loggingService">The loggingService<see cref="ILoggingService"/></param>
        public XMLSyncPad(
            ISystemConfigProvider configProvider,
            IResourceService resourceService,
            ILoggingService loggingService)
        {
            this.configProvider = configProvider ?? throw new ArgumentNullException(nameof(configProvider));
            this.resourceService = resourceService ?? throw new ArgumentNullException(nameof(resourceService));
            this.loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            // InitializeComponent must run after the null checks, because it passes configProvider
            // and loggingService to the XMLSyncPanel constructor and would otherwise hand it null
            // fields.
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the DefaultPadPosition
        /// </summary>
        public PadPosition DefaultPadPosition => PadPosition.Bottom;

        /// <summary>
        /// Gets the PadTitle
        /// </summary>
        public string PadTitle => this.resourceService.GetString("XMLSync.PadTitle");

        /// <summary>
        /// Gets a value indicating whether ShowSizeButton
        /// </summary>
        public bool ShowSizeButton => false;

        /// <summary>
        /// Gets a value indicating whether ShowCloseButton
        /// </summary>
        public bool ShowCloseButton => true;

        /// <summary>
        /// Gets or sets a value indicating whether SafeToClose
        /// </summary>
        public bool SafeToClose
        {
            // This only stores the flag. Whatever reads SafeToClose decides what a false value
            // means.
            get => this._safeToClose;
            set => this._safeToClose = value;
        }

        /// <summary>
        /// Gets the MinimisedHeight
        /// </summary>
        public int MinimisedHeight => 10;

        /// <summary>
        /// Gets the MinimisedWidth
        /// </summary>
        public int MinimisedWidth => 200;

        #endregion

        #region Methods

        /// <summary>
        /// The RegisterResources
        /// </summary>
        public void RegisterResources() => this.resourceService.RegisterStrings("Selronex.Toolkit.Addins.XmlSync.Embedded", this.GetType().Assembly);

        /// <summary>
        /// The StartUp
        /// </summary>
        public void StartUp()
        {
        }

        /// <summary>
        /// The Dispose
        /// </summary>
        /// <param name="disposing">The disposing<see cref="bool"/></param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless it is assigned. xmlSyncPanel1 sits in Controls, so
            // base.Dispose releases it either way.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // This runs even when disposing is false, so the base control can still release its
            // window handle.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.xmlSyncPanel1 = new XMLSyncPanel(this.configProvider, this.loggingService);
            SuspendLayout();
            // 
            // xmlSyncPanel1
            // 
            this.xmlSyncPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xmlSyncPanel1.Location = new System.Drawing.Point(0, 0);
            this.xmlSyncPanel1.MinimumSize = new System.Drawing.Size(640, 280);
            this.xmlSyncPanel1.Name = "xmlSyncPanel1";
            this.xmlSyncPanel1.ReportData = "";
            this.xmlSyncPanel1.Size = new System.Drawing.Size(640, 307);
            this.xmlSyncPanel1.TabIndex = 0;
            // 
            // XMLSyncPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.xmlSyncPanel1);
            this.Name = "XMLSyncPad";
            this.Size = new System.Drawing.Size(594, 307);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
