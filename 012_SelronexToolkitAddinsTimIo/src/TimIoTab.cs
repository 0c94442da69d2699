using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ICSharpCode.Core;
using Microsoft.Practices.ServiceLocation;

using Selronex.Toolkit.Common;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modules.Licensing;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.Controls;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.DeviceInfo;

namespace Selronex.Toolkit.Addins.TimIo
{
    /// <summary>
    /// This class defines a user control to be displayed on TimIo pad.
    /// </summary>
    public partial class TimIoTab : UserControl, IControlPerDevice
    {
        #region fields ...
        private readonly IBuildInfoService buildInfoService;
        private readonly IResourceService resourceService;
        private readonly ILoggingService loggingService;
        private readonly ILicenceService licenceService;
        private AbstractCommsCore commsCore;
        private DeviceParameterMap parameterMap;
        private const int GOODLEAKRATELIMIT = 10;
        private const int BADLEAKRATELIMIT = 20;
        private const int MATRIXSIZE = 6;

        private const Double MAXIMUMPAGEREFRESHINTERVALINMILLISECONDS = 500.0;  // Do not do refreshes more often than this
        private int cyclecounter;
        private DateTime lastrefreshtime;

        private CaptureState imidin;
        private ReadState imodstate;
        private bool gaugeonplc;
        private Device techDevice;
        private IContainer components;
        private ParameterDisplay parameterDisplay1;
        private ParameterDisplay parameterDisplay2;
        private Label statusLabel;
        private ParameterDisplay parameterDisplay3;
        private ParameterDisplay parameterDisplay4;
        private ParameterDisplay parameterDisplay5;
        private ParameterDisplay parameterDisplay6;
        private ParameterDisplay parameterDisplay7;
        private ParameterDisplay parameterDisplay8;
        private TableLayoutPanel tableLayoutPanel;
        private Timer refreshTimer;
        #endregion

        #region constructors ...
        /// <summary>
        /// Initializes a new instance of the <see cref="TimIoTab"/> class.
        /// </summary>
        public TimIoTab()
        {
            // Get our required services
            buildInfoService = (IBuildInfoService)ServiceLocator.Current.GetInstance(typeof(IBuildInfoService));
            resourceService = (IResourceService)ServiceLocator.Current.GetInstance(typeof(IResourceService));
            loggingService = (ILoggingService)ServiceLocator.Current.GetInstance(typeof(ILoggingService));
            licenceService = (ILicenceService)ServiceLocator.Current.GetInstance(typeof(ILicenceService));

            InitializeComponent();
            Font = ReplacementFactoryDefaultFont;
        }
        #endregion

        /// <inheritdoc/>
        public Device TargetDevice => techDevice;

        private enum ReadState
        {
            Idle = 0,
            Start = 1,
            Wait = 2,
            Read = 3,
            Verify = 4,
            Retry = 5,
            Complete = 6,
            Fail = 7,
            Done = 8
        }

        /// <inheritdoc/>
        public AbstractCommsCore TargetCore => commsCore;

        private enum CaptureState
        {
            Ready = 0,
            Armed = 1,
            Triggered = 2,
            Capturing = 3,
            Stored = 4,
            Cleared = 5,
            Error = 6,
            Paused = 7,
            Stopped = 8
        }

        private void SetTagImageandMessage1(Control control, int statusindex, string specificstring)
        {
            ((Label)control).ImageIndex = statusindex;
            ((Label)control).Text = GetString("TIM_STATUS_" + statusindex) + specificstring;
        }

        private void SetTagImageandMessage2(ParameterDisplay subassy, int imageindex, String specificstring1, String specificstring2)
        {
            subassy.SetImageandText(imageindex, GetString("TIM_IMAGE_" + imageindex) + specificstring1, specificstring2);
        }
    }
}

internal sealed class DeviceParameterMap
{
    private readonly AbstractCommsCore comms;
    private readonly Device techDevice;
    private readonly ILoggingService loggingService;
    private readonly int[] highLimitPVIDs;
    private readonly int[] hot1x2PVIDs;
    private readonly int[] hot2x2PVIDs;
    private readonly int[] hot3x1PVIDs;
    private readonly int[] hot3x2PVIDs;
    private readonly int[] hot4x1PVIDs;
    private readonly int[] hot5x1PVIDs;
    private readonly int[] hot6x1PVIDs;
    private const int PumpOnSteadyState = 27;
    private const int PumpOffSteadyState = 13;
    private readonly ParameterReferences valueAt01;
    private readonly ParameterReferences unitAt01;
    private readonly ParameterReferences valueAt02;
    private readonly ParameterReferences unitAt02;
    private readonly ParameterReferences valueAt03;
    private readonly ParameterReferences unitAt03;
    private readonly ParameterReferences valueAt04;
    private readonly ParameterReferences unitAt04;
    public event EventHandler<EventArgs> Changed;

    public ParameterReferences Inputs
    {
        get { return valueAt01; }
    }

    public ParameterReferences Outputs
    {
        get { return unitAt01; }
    }

    public ParameterReferences Gains
    {
        get { return valueAt02; }
    }

    public ParameterReferences Offsets
    {
        get { return unitAt02; }
    }

    public ParameterReferences Limits
    {
        get { return valueAt03; }
    }

    public ParameterReferences Statuses
    {
        get { return unitAt03; }
    }

    public ParameterReferences Controls
    {
        get { return valueAt04; }
    }

    public ParameterReferences Resets
    {
        get { return unitAt04; }
    }
}
