using System;
using System.Collections.Generic;
using System.Threading;
using System.Timers;
using System.Linq;
using System.Windows.Forms;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.DeviceInfo;
using ICSharpCode.Core;

namespace Selronex.Toolkit.Addins.OverView
{
    /// <summary>
    /// Class to display Control Object information
    /// </summary>
    public partial class ExtraControlInformation : UserControl
    {
        /// <summary>
        /// The pump process enable param id
        /// </summary>
        private const ushort PumpProcessEnableParamId = 11;

        /// <summary>
        /// The pump process enable param id for the PLF
        /// </summary>
        private const ushort PumpProcessEnableParamIdPLF = 13;

        /// <summary>
        /// The pump status control object param id
        /// </summary>
        private const ushort PumpStatusControlObjectParamIdPLF = 46;

        /// <summary>
        /// The pump status control object param id for non PLF
        /// </summary>
        private const ushort PumpStatusControlObjectParamId = 47;

        /// <summary>
        /// The pump gas ballast param id for PLF
        /// </summary>
        private const ushort PumpGasBallastParamIdPlf = 45;

        /// <summary>
        /// The pump gas ballast param id for others
        /// </summary>
        private const ushort PumpGasBallastParamIdNonPlf = 68;

        /// <summary>
        /// The pump gas ballast param id for Humon
        /// </summary>
        private const ushort PumpGasBallastParamIdHumon = 161;

        /// <summary>
        /// A constant containing the Run Till Crash Param Name
        /// </summary>
        private const string RunTilCrashConstant = "runtilcrash";

        /// <summary>
        /// A constant containing the On Process Param Name
        /// </summary>
        private const string OnProcessConstant = "onprocess";

        /// <summary>
        /// A constant containing the Control Object Param Name
        /// </summary>
        private const string ControlObjectConstant = "controlobject";

        /// <summary>
        /// A constant containing the Gas Ballast Param Name
        /// </summary>
        private const string GasBallastConstant = "gasballast";

        /// <summary>
        /// A constant containing the Inlet Purge Param Name
        /// </summary>
        private const string InletPurgeConstant = "inletpurge";

        /// <summary>
        /// A constant containing the Seals Purge Param Name
        /// </summary>
        private const string SealsPurgeConstant = "sealspurge";

        /// <summary>
        /// A constant containing the Process Enable Param Name
        /// </summary>
        private const string ProcessEnableConstant = "processenable";

        /// <summary>
        /// A constant containing the Gate Valve Param Name
        /// </summary>
        private const string GateValveConstant = "gatevalve";

        /// <summary>
        /// The time between UI refreshes
        /// </summary>
        private const int UIRefreshInterval = 1000;

        /// <summary>
        /// The parameter info index of the RPM
        /// </summary>
        private const int RPMParameterIndex = 91;

        /// <summary>
        /// The set of comms pollers.
        /// </summary>
        private List<CommsPoller> commsPollers;

        /// <summary>
        /// The Device
        /// </summary>
        private Device device;
        /// <summary>
        /// A generic Message for N/A
        /// </summary>
        private const string NA = "N/A";
        /// <summary>
        /// A generic message when no data from the pump for Parameter N/A
        /// </summary>
        private const string NoData = "No Data";
        /// <summary>
        /// The logging service
        /// </summary>
        private readonly ILoggingService loggingService;
        /// <summary>
        /// The device selector
        /// </summary>
        private readonly IDeviceSelector deviceSelector;
        /// <summary>
        /// The loop thread
        /// </summary>
        private Thread loopThread;
        /// <summary>
        /// Holds the event to be raised upon change
        /// </summary>
        private EventHandler<BoolEventArgs> controlChanged;
        /// <summary>
        /// An or of all the control bits
        /// </summary>
        private bool controlChangedValue = false;

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExtraControlInformation" /> class.
        /// </summary>
        public ExtraControlInformation()
        {
            this.InitializeComponent();
            this.deviceSelector = CommonAddinServices.DeviceSelectorService;
            this.loggingService = CommonAddinServices.Log;
        }

        /// <summary>
        /// Event to notify whether something status has changed.
        /// </summary>
        public event EventHandler<BoolEventArgs> ControlChanged
        {
            add
            {
                this.controlChanged += value;

                // And send current value to the subscribers
                CommonAddinServices.SchedulingService.GenericInvocationOnUISynchronisationContext(obj => this.OnControlChanged(obj), this.ControlAny);
            }

            remove
            {
                this.controlChanged -= value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the value sent in the control changed arguments, true if all true
        /// </summary>
        public bool ControlAny
        {
            get;
            private set;
        }
    }
}
