namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Common;
    using ICSharpCode.Core;
    using Interfaces.Services;
    using Logging;
    using Wizard.Ui;

    /// <summary>
    /// A custom panel for the internal mode wizard
    /// </summary>
    public class InternalLogPanel : UserControl
    {
        private readonly IParameterDataService parameterDataService;
        private readonly ISystemConfigProvider configProvider;
        private readonly IResourceService resourceService;
        private readonly ILoggingService loggingService;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The wizard sheet hosting the wizard pages
        /// </summary>
        private WizardSheet wizardSheet1;

        /// <summary>
        /// The datalogger device(s) selected by the user
        /// </summary>
        private List<DataloggerDevice> _dldList = new List<DataloggerDevice>();

        /// <summary>
        /// The configurations required for all parameters selected by the user
        /// </summary>
        private List<int> _requiredConfigs = new List<int>();

        /// <summary>
        /// List of parameters to poll data for
        /// </summary>
        private List<int> _parameterList = new List<int>();

        /// <summary>
        /// The commissioned system ID of the data logger
        /// </summary>
        private int _dataLogSystemID = -1;

        /// <summary>
        /// The name of the comms type to use to communicate with the devices
        /// </summary>
        private string _commsName = string.Empty;

        /// <summary>
        /// The results message to be passed to the detail panel
        /// </summary>
        private string resultsMessage = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="InternalLogPanel"/> class.
        /// </summary>
        /// <param name="parameterDataService">The parameter data service.</param>
        /// <param name="configProvider">The configuration provider.</param>
        /// <param name="resourceService">The resource service.</param>
        /// <param name="loggingService">The logging service.</param>
        /// <exception cref="ArgumentNullException">
        /// parameterDataService or
        /// configProvider or
        /// resourceService or
        /// loggingService
        /// </exception>
        public InternalLogPanel(
            IParameterDataService parameterDataService,
            ISystemConfigProvider configProvider,
            IResourceService resourceService,
            ILoggingService loggingService)
        {
            // Arguments are checked before any control is created, so a null service throws before
            // a partial panel is built.
            this.parameterDataService = parameterDataService ?? throw new ArgumentNullException(nameof(parameterDataService));
            this.configProvider = configProvider ?? throw new ArgumentNullException(nameof(configProvider));
            this.resourceService = resourceService ?? throw new ArgumentNullException(nameof(resourceService));
            this.loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
            // The sheet is created in InitializeComponent, so this call must come before any page
            // is added, or wizardSheet1 would still be null.
            this.InitializeComponent();

            // Each page is handed this panel, which holds the devices, parameters, configurations,
            // system ID and results that the steps share. Pages are added in step order, with
            // WizardK70Gather ahead of WizardGatherData.
            this.wizardSheet1.Pages.Add(new WizardStart(this));
            this.wizardSheet1.Pages.Add(new WizardLogDetails(this));
            this.wizardSheet1.Pages.Add(new WizardWaiting(this, loggingService));
            this.wizardSheet1.Pages.Add(new WizardK70Gather(this, this.parameterDataService, configProvider, this.loggingService));
            this.wizardSheet1.Pages.Add(new WizardGatherData(this, this.parameterDataService, this.loggingService));
            this.wizardSheet1.Pages.Add(new WizardComplete(this));
        }

        /// <summary>
        /// Gets or sets the Comms Name
        /// </summary>
        public string CommsName
        {
            get
            {
                return this._commsName;
            }

            set
            {
                this._commsName = value;
            }
        }

        /// <summary>
        /// Gets or sets the Data Log System ID
        /// </summary>
        public int DataLogSystemID
        {
            get
            {
                return this._dataLogSystemID;
            }

            set
            {
                this._dataLogSystemID = value;
            }
        }

        /// <summary>
        /// Gets or sets the DataLoggerDeviceList
        /// </summary>
        public List<DataloggerDevice> DataLoggerDeviceList
        {
            // Returns the live list, so adding to it changes the panel's state directly.
            get
            {
                return this._dldList;
            }

            set
            {
                // The caller's list is stored as is, not copied. Null is accepted, so the getter
                // can then return null.
                this._dldList = value;
            }
        }

        /// <summary>
        /// Gets or sets the RequiredConfigs
        /// </summary>
        public List<int> RequiredConfigs
        {
            get
            {
                return this._requiredConfigs;
            }

            set
            {
                // Stored by reference with null accepted, as for DataLoggerDeviceList.
                this._requiredConfigs = value;
            }
        }

        /// <summary>
        /// Gets or sets the Parameter List
        /// </summary>
        public List<int> ParameterList
        {
            get
            {
                return this._parameterList;
            }

            set
            {
                // Stored by reference with null accepted, as for DataLoggerDeviceList.
                this._parameterList = value;
            }
        }

        /// <summary>
        /// Gets or sets the Results Message
        /// </summary>
        public string ResultsMessage
        {
            get
            {
                return this.resultsMessage;
            }

            set
            {
                this.resultsMessage = value;
            }
        }

        /// <summary>
        /// Resets all of the internal memory variables of this class.
        /// </summary>
        public void Reset()
        {
            // New lists replace the old ones rather than clearing them. A list a caller fetched
            // earlier keeps its contents and is no longer the panel's. CommsName and
            // ResultsMessage are not reset and carry over to the next run.
            this._dldList = new List<DataloggerDevice>();
            this._requiredConfigs = new List<int>();
            this._parameterList = new List<int>();
            // -1 is the same value the field starts with.
            this._dataLogSystemID = -1;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True to dispose of objects.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so without the null check this
            // would throw.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // The base call disposes the child controls, including the wizard sheet.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.wizardSheet1 = new WizardSheet();
            this.SuspendLayout();
            //
            // wizardSheet1
            //
            this.wizardSheet1.Location = new System.Drawing.Point(0, 0);
            this.wizardSheet1.Name = "wizardSheet1";
            this.wizardSheet1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardSheet1.TabIndex = 0;
            //
            // InternalLogPanel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wizardSheet1);
            this.Name = "InternalLogPanel";
            this.Size = new System.Drawing.Size(795, 444);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
