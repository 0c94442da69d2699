namespace Selronex.Toolkit.Addins.OverView
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Addins.SerialNumberViewer;
    using CustomControls;
    using Plf.CommsCore;
    using Plf.DeviceIdentifier;
    using Toolkit.Logging;
    using UnitManager;

    /// <summary>
    /// The Overview Panel.
    /// </summary>
    public class OverViewPanel : UserControl
    {
        private const int FirstIndex = 0;

        /// <summary>
        /// Counter parameter ids 20 and 21 follow directly after the extra parameter ids 17 to 19,
        /// so no id is shared between the two groups.
        /// </summary>
        private const int FirstCounterParameter = 20;

        private const int SecondCounterParameter = 21;

        private const int FirstStatusBit = 0;

        private const int SecondStatusBit = 1;

        /// <summary>
        /// The status bit values run 0 to 3, but ThirdStatusBit (2) is declared after
        /// FourthStatusBit (3).
        /// </summary>
        private const int FourthStatusBit = 3;

        private const int ThirdStatusBit = 2;

        private const int FirstExtraParameter = 17;

        private const int SecondExtraParameter = 18;

        /// <summary>
        /// Gauge columns and rows only take 0 or 1, which gives a grid of two columns.
        /// </summary>
        private const int FirstGaugeColumn = 0;

        private const int SecondGaugeColumn = 1;

        private const int SecondGaugeRow = 1;

        private const int FirstGaugeRow = 0;

        private const int FirstRateParameter = 10;

        private const int SecondRateParameter = 11;

        /// <summary>
        /// The command values are bytes, so any new one must fit in 0 to 255.
        /// </summary>
        private const byte FirstCommandByte = 13;

        private const byte SecondCommandByte = 14;

        private readonly IList<int> gaugeParameters;

        private readonly IList<int> counterParameters;

        private readonly IList<int> extraParameters;

        /// <summary>
        /// Declared as a sequence rather than a list, so it offers no count or indexer.
        /// </summary>
        private readonly IEnumerable<int> allParameters;

        private readonly List<MeasurementSet> measurementSets;

        private bool isPolling;

        /// <summary>
        /// The parameter display mappings.
        /// </summary>
        private readonly Dictionary<int, Gauge> parameterDisplayMappings;

        /// <summary>
        /// The list of controls to display.
        /// </summary>
        private List<Gauge> checkGauges;

        private ParameterReferences parameterReferences;

        private PollList pollList;

        private PollList extraPollList;

        private Device device;

        /// <summary>
        /// A hash set holds each comms core at most once, so the same core cannot be recorded
        /// twice.
        /// </summary>
        private HashSet<AbstractCommsCore> subscribedCommsCores;

        private AbstractCommsCore commsCore;

        private readonly IDeviceSelector deviceSelector;

        private readonly IUnitConverter unitConverter;

        private readonly ICommsCores commsCores;

        private readonly ILoggingService loggingService;

        /// <summary>
        /// The third extra parameter (19) is declared apart from the first two (17 and 18) but
        /// continues their sequence.
        /// </summary>
        private const int ThirdExtraParameter = 19;

        private IContainer components;

        private Panel mainPanel;

        private BindingSource bindingSource1;

        private BindingSource bindingSource2;

        private Viewer serialNumberViewer;

        private Counters counters;

        private SplitContainer splitContainer;

        private Panel headerPanel;

        private Label titleLabel;

        private ExtraControlInformation extraControlInformation;

        private TableLayoutPanel gaugeTableLayoutPanel;

        private TableLayoutPanel extraTableLayoutPanel;

        private Gauge gauge1;

        private Gauge gauge2;

        private Gauge gauge3;

        private Gauge gauge4;

        private Gauge gauge5;

        private Gauge gauge6;
    }
}
