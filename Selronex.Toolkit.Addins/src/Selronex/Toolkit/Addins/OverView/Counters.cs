/*
 * A Windows Forms user control that keeps the device selector, licence and logging services and a
 * data grid whose rows are indexed by the row constants below. The constructor builds the designer
 * controls first, then takes the comms cores from the device selector and the licence service from
 * the shared add-in services. Both of these must be available before the control is created. The
 * poll lists, the current device and the updating and disconnecting flags are declared here as
 * state shared by the whole class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Modules.Licensing;

namespace Selronex.Toolkit.Addins.OverView
{
    public partial class Counters : UserControl
    {
        private readonly IDeviceSelector deviceSelector;
        private readonly ILicenceService licenceService;
        private readonly ILoggingService loggingService;
        private bool disconnecting;

        /// <summary>
        /// Starts as null, so any code reading it must handle the case where no device has been
        /// assigned yet.
        /// </summary>
        private Device deviceUpdate = null;
        // Constants relating to the grid indexed by row
        private const int TimeRow = 0;
        private const int GasNitrogenRow = 1;
        private const int GasArgonRow = 2;
        private const int GasHeliumRow = 3;
        private const int GasHydrogenRow = 4;
        private const int PumpRow = 5;
        private const int IndexRow = 6;
        private const int PurgeRow = 7;
        private const int CoolingRow = 8;
        private const int AgingRow = 9;
        private const int CleanRow = 10;
        private const int ReadingForGaugeToBeEntered = 60676;
        private bool updating;
        private PollList pl;
        private PollList pl1;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridView dataGridView1;
        private Label label1;
        private GroupBox groupBox1;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private Button button1;
        private Label label2;
        private Button button2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Button button3;
        private Button button4;
        private DataGridViewTextBoxColumn column1;
        private DataGridViewTextBoxColumn column2;
        private DataGridViewTextBoxColumn column3;
        private DataGridViewTextBoxColumn column4;
        private DataGridViewTextBoxColumn column5;
        private DataGridViewTextBoxColumn column6;
        private DataGridViewTextBoxColumn column7;
        private DataGridViewTextBoxColumn column8;
        private DataGridViewTextBoxColumn column9;
        private DataGridViewTextBoxColumn column10;
        private DataGridViewTextBoxColumn column11;

        /// <summary>
        /// The logging service comes in as a parameter, but the licence service is read from the
        /// static shared services.
        /// </summary>
        public Counters(IDeviceSelector deviceSelector, ILoggingService log)
        {
            // Runs before any other field is assigned, so the designer controls already exist when
            // the services are stored.
            this.InitializeComponent();

            this.deviceSelector = deviceSelector;
            // A null device selector throws NullReferenceException here, and the control is never
            // fully built.
            this.ICommsCores = this.deviceSelector.ICommsCores;

            this.loggingService = log;

            this.licenceService = CommonAddinServices.LicenceService;
        }

        /// <summary>
        /// Delegate used to act on a control
        /// </summary>
        /// <param name="control">The control to act on</param>
        private delegate void ControlAction(Control control);

        /// <summary>
        /// Gets or sets a value indicating whether gets the edit button
        /// </summary>
        public bool EnableEditButton
        {
            // A plain auto-property, so it is false until a caller sets it.
            get;
            set;
        }

        /// <summary>
        /// Gets the ICommsCores
        /// </summary>
        private ICommsCores ICommsCores
        {
            // A get-only auto-property, so the constructor is the only place that can assign it.
            get;
        }
    }
}
