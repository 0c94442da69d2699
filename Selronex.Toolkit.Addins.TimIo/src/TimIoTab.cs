/*
 * Shows eight leak-rate tiles and a status line for one attached device. AttachDevice builds a
 * DeviceParameterMap, which subscribes to the comms core's GotParameter event, polls parameters 10
 * to 17 and caches the first field of each reply. A 250 ms timer then reads that cache at most
 * every 500 ms. It picks each tile's image from the value against limits of 10 and 20, and sets
 * the status from how many tiles have a value. DeviceDeleting stops the timer and disposes the
 * map; it runs before each attach and on dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Plf.MessageParser;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ICSharpCode.Core;
using CommonServiceLocator;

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
        /// <summary>
        /// Inclusive limits read by LeakRateImage: values up to 10 get image 0, values up to 20 get
        /// image 1, and larger values get image 2.
        /// </summary>
        private const int GOODLEAKRATELIMIT = 10;
        private const int BADLEAKRATELIMIT = 20;
        private const int MATRIXSIZE = 6;

        /// <summary>
        /// The timer ticks every 250 ms, so this throttle lets at most every other tick refresh the
        /// tiles.
        /// </summary>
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

        /// <summary>
        /// The numeric values matter. Each one is an index into the status image list, which holds
        /// one image per member, and the suffix of a TIM_STATUS_ resource key.
        /// </summary>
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

        /// <summary>
        /// Gets the font the tab uses in place of the factory default.
        /// </summary>
        private static Font ReplacementFactoryDefaultFont => new Font(FontFamily.GenericSansSerif, 8.25F);

        /// <summary>
        /// Gets the string of a resource key.
        /// </summary>
        private string GetString(string key)
        {
            return resourceService.GetString(key);
        }

        /// <inheritdoc/>
        public bool IsDeviceValid(AbstractCommsCore core, Device dev)
        {
            // Only an identified device on a non-null core can be attached.
            return core != null && dev != null && dev.Status == DeviceStatus.Identified;
        }

        /// <inheritdoc/>
        public void AttachDevice(AbstractCommsCore core, Device dev)
        {
            // Stops the timer and disposes any previous map first, so the old map's GotParameter
            // handler is removed before the new map subscribes.
            DeviceDeleting();
            commsCore = core;
            techDevice = dev;
            cyclecounter = 0;
            // MinValue makes the first tick after attaching refresh at once instead of waiting out
            // the throttle.
            lastrefreshtime = DateTime.MinValue;
            parameterMap = new DeviceParameterMap(core, dev, loggingService);
            imodstate = ReadState.Start;
            imidin = CaptureState.Armed;
            // Shows status 1 (Start) with the device name until the first refresh replaces it.
            SetTagImageandMessage1(statusLabel, (int)imodstate, " " + dev.Name);
            refreshTimer.Start();
        }

        /// <inheritdoc/>
        public void DeviceDeleting()
        {
            refreshTimer.Stop();
            // The map is null before the first attach and after a detach, so calling this twice,
            // or before any attach, skips the dispose.
            parameterMap?.Dispose();
            parameterMap = null;
            imodstate = ReadState.Idle;
            imidin = CaptureState.Stopped;
        }

        /// <summary>
        /// Shows the values the device sent, at most once every <see cref="MAXIMUMPAGEREFRESHINTERVALINMILLISECONDS"/>.
        /// </summary>
        private void OnRefreshTimerTick(object sender, EventArgs e)
        {
            // Skips the tick while no device is attached, or while less than 500 ms has passed
            // since the last refresh.
            if (parameterMap == null || (DateTime.Now - lastrefreshtime).TotalMilliseconds < MAXIMUMPAGEREFRESHINTERVALINMILLISECONDS)
            {
                return;
            }

            lastrefreshtime = DateTime.Now;
            cyclecounter++;
            // Tiles and Groups share one order, so tile i shows the first and only reference of
            // group i, which covers parameters 10 to 17.
            ParameterDisplay[] tiles = { parameterDisplay1, parameterDisplay2, parameterDisplay3, parameterDisplay4, parameterDisplay5, parameterDisplay6, parameterDisplay7, parameterDisplay8 };
            ParameterReferences[] groups = parameterMap.Groups;
            int received = 0;
            for (int i = 0; i < tiles.Length; i++)
            {
                MessageField field = parameterMap.ValueOf(groups[i][0]);
                // A parameter with no reply yet leaves its tile unchanged and is not counted as
                // received.
                if (field == null)
                {
                    continue;
                }

                received++;
                double value = Convert.ToDouble((object)field.Value);
                // Example: a value of 12.5 gets image 1, a caption from TIM_IMAGE_1 plus the field
                // name, and the value line "12.5" followed by the units.
                SetTagImageandMessage2(tiles[i], LeakRateImage(value), " " + field.Name, value.ToString("0.##") + " " + field.Units);
            }

            // Eight values give Complete (6), one to seven give Read (3) and none gives Wait (2);
            // with 5 received, the label shows image 3 and the TIM_STATUS_3 text.
            imodstate = received == 0 ? ReadState.Wait : received < tiles.Length ? ReadState.Read : ReadState.Complete;
            imidin = received == tiles.Length ? CaptureState.Stored : CaptureState.Capturing;
            SetTagImageandMessage1(statusLabel, (int)imodstate, " " + techDevice.Name);
        }

        /// <summary>
        /// Gets the image of a leak rate: 0 up to the good limit, 1 up to the bad limit, 2 above it.
        /// </summary>
        internal static int LeakRateImage(double value)
        {
            // Examples: 10 gives 0, while 10.5 and 20 both give 1, and 20.1 gives 2. NaN fails
            // both comparisons and gives 2.
            return value <= GOODLEAKRATELIMIT ? 0 : value <= BADLEAKRATELIMIT ? 1 : 2;
        }

        /// <inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching first stops the timer and unsubscribes the map before the container
                // disposes the timer.
                DeviceDeleting();
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the eight tiles two to a row over four 25% rows, with the status label in a
        /// fixed 28-pixel fifth row that spans both columns. Tile i sits at column i % 2 and row i
        /// / 2, so the fifth tile is at column 0, row 2. LeakRateImage(double.MaxValue) is 2, so
        /// the tile image list gets three blank images (indices 0 to 2). The status list gets one
        /// blank image per ReadState member, nine in all.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanel = new TableLayoutPanel();
            statusLabel = new Label();
            refreshTimer = new Timer(components);
            // One blank placeholder image for each leak rate image (good, warning, bad).
            var tileImages = new ImageList(components) { ImageSize = new Size(32, 32) };
            for (int i = 0; i <= LeakRateImage(double.MaxValue); i++)
            {
                tileImages.Images.Add(new Bitmap(32, 32));
            }

            ParameterDisplay[] tiles = new ParameterDisplay[8];
            for (int i = 0; i < tiles.Length; i++)
            {
                tiles[i] = new ParameterDisplay { Dock = DockStyle.Fill, Name = "parameterDisplay" + (i + 1), ImageList = tileImages };
            }

            parameterDisplay1 = tiles[0];
            parameterDisplay2 = tiles[1];
            parameterDisplay3 = tiles[2];
            parameterDisplay4 = tiles[3];
            parameterDisplay5 = tiles[4];
            parameterDisplay6 = tiles[5];
            parameterDisplay7 = tiles[6];
            parameterDisplay8 = tiles[7];
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel.ColumnCount = 2;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel.RowCount = 5;
            for (int i = 0; i < 4; i++)
            {
                tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            }

            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            for (int i = 0; i < tiles.Length; i++)
            {
                tableLayoutPanel.Controls.Add(tiles[i], i % 2, i / 2);
            }

            tableLayoutPanel.Controls.Add(statusLabel, 0, 4);
            tableLayoutPanel.SetColumnSpan(statusLabel, 2);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Name = "tableLayoutPanel";

            // One blank placeholder image for each status.
            var statusImages = new ImageList(components) { ImageSize = new Size(16, 16) };
            foreach (ReadState state in Enum.GetValues(typeof(ReadState)))
            {
                statusImages.Images.Add(new Bitmap(16, 16));
            }

            statusLabel.Dock = DockStyle.Fill;
            statusLabel.ImageAlign = ContentAlignment.MiddleLeft;
            statusLabel.ImageList = statusImages;
            statusLabel.Name = "statusLabel";
            statusLabel.TextAlign = ContentAlignment.MiddleCenter;
            refreshTimer.Interval = 250;
            refreshTimer.Tick += OnRefreshTimerTick;
            Controls.Add(tableLayoutPanel);
            Name = "TimIoTab";
            Size = new Size(412, 404);
            tableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// The status index picks both the label's image and its TIM_STATUS_ resource key; the cast
        /// throws if the control is not a Label.
        /// </summary>
        private void SetTagImageandMessage1(Control control, int statusindex, string specificstring)
        {
            ((Label)control).ImageIndex = statusindex;
            ((Label)control).Text = GetString("TIM_STATUS_" + statusindex) + specificstring;
        }

        private void SetTagImageandMessage2(ParameterDisplay subassy, int imageindex, String specificstring1, String specificstring2)
        {
            // The same image index also picks the TIM_IMAGE_ key, so the tile's image and its
            // caption prefix match.
            subassy.SetImageandText(imageindex, GetString("TIM_IMAGE_" + imageindex) + specificstring1, specificstring2);
        }
    }
}

/// <summary>
/// Caches the latest reply for each of a device's parameters 10 to 17. The constructor subscribes
/// to the core's GotParameter event and adds each reference to a poll list; Dispose undoes both.
/// </summary>
internal sealed class DeviceParameterMap : IDisposable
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

    /// <summary>
    /// The eight named properties return the backing groups in constructor order, parameters 10
    /// through 17.
    /// </summary>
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

    /// <summary>
    /// The last value the device sent for each parameter, by its id with the device's offset.
    /// </summary>
    private readonly Dictionary<int, MessageField> values = new Dictionary<int, MessageField>();

    /// <summary>
    /// The poll list that reads the parameters of the map.
    /// </summary>
    private readonly PollList pollList = new PollList();

    /// <summary>
    /// Builds the map of a TIM module's parameters, one group each (parameters 10 to 17 of the
    /// device), and polls them.
    /// </summary>
    public DeviceParameterMap(AbstractCommsCore comms, Device techDevice, ILoggingService loggingService)
    {
        this.comms = comms;
        this.techDevice = techDevice;
        this.loggingService = loggingService;
        valueAt01 = Group(10);
        unitAt01 = Group(11);
        valueAt02 = Group(12);
        unitAt02 = Group(13);
        valueAt03 = Group(14);
        unitAt03 = Group(15);
        valueAt04 = Group(16);
        unitAt04 = Group(17);
        comms.GotParameter += OnGotParameter;
        foreach (ParameterReferences group in Groups)
        {
            foreach (ParameterReference reference in group)
            {
                pollList.Add(reference);
            }
        }
    }

    /// <summary>
    /// Gets the groups in the order of the tiles.
    /// </summary>
    public ParameterReferences[] Groups
    {
        // Builds a new array on each call. This order is the tile order that TimIoTab relies on
        // when it indexes groups by tile.
        get { return new[] { Inputs, Outputs, Gains, Offsets, Limits, Statuses, Controls, Resets }; }
    }

    /// <summary>
    /// Gets the last value the device sent for a parameter, or null.
    /// </summary>
    public MessageField ValueOf(ParameterReference reference)
    {
        // Pairs with the lock in OnGotParameter, so a lookup never sees the dictionary in the
        // middle of an update.
        lock (values)
        {
            MessageField field;
            // Keyed by ParameterIdWithOffset, the same key OnGotParameter stores under.
            return values.TryGetValue(reference.ParameterIdWithOffset, out field) ? field : null;
        }
    }

    public void Dispose()
    {
        // Unsubscribes before disposing the poll list, so later replies are no longer cached.
        comms.GotParameter -= OnGotParameter;
        pollList.Dispose();
    }

    private ParameterReferences Group(int parameterId)
    {
        // Each group holds a single reference to the given parameter of this device.
        return new ParameterReferences { new ParameterReference(comms, techDevice, parameterId) };
    }

    private void OnGotParameter(object sender, GotParameterEventArgs e)
    {
        // Ignores replies for parameters outside the map and replies with no fields. For the rest
        // only the first field is kept, and a later reply for the same parameter replaces the
        // earlier one.
        if (!Groups.Any(g => g.Any(r => r.ParameterIdWithOffset == e.Message.ParameterIdWithOffset)) || e.Message.Fields.Count == 0)
        {
            return;
        }

        lock (values)
        {
            values[e.Message.ParameterIdWithOffset] = e.Message.Fields[0];
        }

        // Raised outside the lock, once for each stored value.
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
