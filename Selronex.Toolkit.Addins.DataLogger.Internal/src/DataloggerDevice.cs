/*
 * Finds which parameters of a device support the datalogger status configuration and reads their
 * stored event and value counts, all during construction. The full constructor picks the
 * variant-specific parameter set, or else the device type's full set. For each supported parameter
 * it records the ID with offset and adds a status ConfigurationReference to a get-once poll list.
 * It then blocks, pumping the Windows message loop, until OnGotConfiguration accepts a matching
 * status message or the timer-driven timeout runs out. OnGotConfiguration,
 * GetDataloggerinformation and timerLoading_Tick share GotDataLoggerStatusConfig,
 * _getDataLoggerData and WaitCounter. The subscription must be in place before the wait, and it is
 * removed together with the poll list once the wait ends.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Selronex.Toolkit.DataLogger.DataObjects;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.CommsCore;
using Selronex.Toolkit.Plf.DeviceIdentifier;
using Selronex.Toolkit.Plf.DeviceInfo;
using Selronex.Toolkit.Plf.MessageParser;
using Device = Selronex.Toolkit.Plf.DeviceIdentifier.Device;

namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    public class DataloggerDevice : IBlockResettable
    {
        /// <summary>
        /// Generations numbered below this value always get BlockCount false; from this generation
        /// on, BlockCount is read from field 2 of the status message.
        /// </summary>
        private const int FakeBlockModeStatusGenerations = 17;

        private readonly ILoggingService loggingService;

        private bool _getDataLoggerData;

        /// <summary>
        /// -1 means no parameter was requested: every parameter detail is scanned, and only status
        /// messages for Device.BaseParameterID are accepted.
        /// </summary>
        private int _parameterID = -1;
        /// <summary>
        /// Holds IDs with Device.ParameterOffset already added, because OnGotConfiguration compares
        /// them with the ParameterIdWithOffset of incoming messages.
        /// </summary>
        private List<int> _parameterList = new List<int>();
        private PollList _pollListConfigs;
        /// <summary>
        /// The full constructor puts DataloggerStatusConfigID here, so SupportsRequiredConfig only
        /// passes parameters that list the status config, unless the device type has no
        /// configuration items at all.
        /// </summary>
        private List<int> _requiredConfigs = new List<int>();

        public DataloggerDevice(Device device, ILoggingService loggingService, int parameterID = -1) : this(loggingService)
        {
            int count = 0;
            WaitCounter = 0;
            _parameterList = new List<int>();
            Device = device;
            _parameterID = parameterID;

            BlockCount = false;

            timerLoading.Enabled = false;
            // With a 2000 ms interval, the fourth tick pushes WaitCounter past 3 and ends one wait
            // in GetDataloggerinformation.
            timerLoading.Interval = 2000;
            timerLoading.Tick += new EventHandler(timerLoading_Tick);

            //Ensure we get the Datalogger Status ID
            _requiredConfigs.Add(DataloggerStatusConfigID);

            // Subscribed before the poll list is filled and the waits start, so status messages
            // raised while waiting reach OnGotConfiguration.
            SubscribeEvents();

            //Add a minimal pollList
            _pollListConfigs = new PollList();
            _pollListConfigs.GetOnceOnly = true;

            if (device != null && (device.Status == DeviceStatus.Identified || device.Status == DeviceStatus.Unknown))
            {
                // Any status other than Identified or Unknown skips the module scan and the waits, and
                // ValidData stays false.
                DeviceType dType = RepositoryData.DeviceTypes[device.Generation];
                VariantIdentifiers vIds = device.IdentifiedVariant;
                ParameterDetails moduleAndParameterPlfData = null;

                if (dType.HasVariants && vIds != null)
                {
                    moduleAndParameterPlfData = dType.GetParametersForVariant(vIds.ToDictionary());
                }

                // If the variant lookup finds nothing, the device type's full parameter set is
                // used rather than an empty list.
                if(moduleAndParameterPlfData == null || moduleAndParameterPlfData.Count == 0)
                {
                    moduleAndParameterPlfData = dType.ParameterDetails;
                }

                foreach (ParameterDetail paramDef in moduleAndParameterPlfData)
                {
                    bool supported = false;

                    // With parameterID 5, only the detail whose ParameterId is 5 is checked; with
                    // -1, every detail is.
                    if (paramDef.ParameterId == parameterID || parameterID == -1)
                    {
                        supported = SupportsRequiredConfig(paramDef.ParameterId, dType.ConfigurationItems);

                        if (supported)
                        {
                            ProcessDeviceInfo(paramDef);
                        }
                    }
                }

                // Runs up to four waits of about 8 s each, so a silent device can hold the
                // constructor for roughly 32 s. Each pass clears GotDataLoggerStatusConfig so the
                // next wait starts fresh, and the loop ends early once OnGotConfiguration sets
                // _getDataLoggerData.
                while (_getDataLoggerData == false && count < 4)
                {
                    GotDataLoggerStatusConfig = false;

                    GetDataloggerinformation();

                    count++;
                }

                // After this the instance no longer reacts to status messages and its poll list is
                // disposed.
                UnsubscribeEvents();
            }
        }

        /// <summary>
        /// Can be called repeatedly: removing a handler that is not attached does nothing, and
        /// ClearPollList skips a null list.
        /// </summary>
        public void StopListening()
        {
            UnsubscribeEvents();
        }

        /// <summary>
        /// Wait for time out or datalogger configuration
        /// </summary>
        private void GetDataloggerinformation()
        {
            timerLoading.Enabled = true;
            WaitCounter = 0;

            // Busy-waits on the calling thread. Application.DoEvents is what lets the Windows
            // Forms timer tick, so without it WaitCounter would never advance.
            while (!GotDataLoggerStatusConfig)
            {
                if (WaitCounter > 3)
                {
                    //Once Timer has ticked more than 3 times, it has been 8 seconds with no valid Datalogger Status message,
                    //Assume no datalogger data available for this device
                    //and will exit this function

                    GotDataLoggerStatusConfig = true;
                    // Marks this attempt as failed; the constructor loop tries again until its
                    // four passes are used.
                    _getDataLoggerData = false;
                    WaitCounter = 0;
                    timerLoading.Enabled = false;
                }
                else
                {
                    Application.DoEvents();
                }
            }

            timerLoading.Enabled = false;
        }

        private void timerLoading_Tick(Object sender, EventArgs e)
        {
            WaitCounter++;
        }

        /// <summary>
        /// Fills every field with "not read" defaults (counts -1, empty strings, Guid.Empty) and
        /// rejects a null logging service. It does no scanning and no waiting.
        /// </summary>
        public DataloggerDevice(ILoggingService loggingService)
        {
            UniqueID = Guid.Empty;
            GotDataLoggerStatusConfig = false;
            DeviceTypeID = -1;
            ValuesStored = -1;
            EventsStored = -1;
            Selected = false;
            Status = false;
            BlockCount = false;
            ModuleName = string.Empty;
            IDWithOffset = string.Empty;

            CurrentCommsCore = null;

            this.loggingService = loggingService ?? throw new ArgumentNullException("loggingService");

            DeviceType = string.Empty;

            Device = null;
        }

        public string DeviceType { get; set; }

        public Device Device { get; set; }

        public AbstractCommsCore CurrentCommsCore { get; set; }

        public List<int> ParameterList
        {
            get
            {
                return _parameterList;
            }
        }

        public string IDWithOffset { get; set; }

        public string ModuleName { get; set; }

        public bool BlockCount { get; set; }

        public bool Status { get; set; }

        public bool Selected { get; set; }

        public int EventsStored { get; set; }

        public int ValuesStored { get; set; }

        /// <summary>
        /// Counts still at -1 count as 0: EventsStored -1 and ValuesStored 12 give 12.
        /// </summary>
        public int ItemsRetrievable
        {
            get
            {
                return (EventsStored < 0 ? 0 : EventsStored) + (ValuesStored < 0 ? 0 : ValuesStored);
            }
        }

        public int EventsRetrieved { get; set; }

        public int ValuesRetrieved { get; set; }

        public int ItemsRetrieved
        {
            get { return EventsRetrieved + ValuesRetrieved; }
        }

        public int DeviceTypeID { get; set; }

        /// <summary>
        /// Set true either by an accepted status message or by the timeout, so it only ends the
        /// wait; ValidData tells the two apart.
        /// </summary>
        public bool GotDataLoggerStatusConfig { get; set; }
        /// <summary>
        /// True only after OnGotConfiguration has accepted a status message. It stays false on
        /// timeout, and when the device status skipped the scan.
        /// </summary>
        public bool ValidData
        {
            get
            {
                return _getDataLoggerData;
            }
        }

        public void Close()
        {
            Dispose();
        }

        private void Dispose()
        {
            UnsubscribeEvents();
        }

        /// <summary>
        /// Scalar properties are overwritten for each supported parameter, so after the scan
        /// DeviceType, IDWithOffset and ModuleName describe the last one processed. The counts go
        /// back to -1 until a status message arrives.
        /// </summary>
        private void ProcessDeviceInfo(ParameterDetail paramDef)
        {
            _parameterList.Add(paramDef.ParameterId + Device.ParameterOffset);

            DeviceType = Device.Name;
            IDWithOffset = Convert.ToString(paramDef.ParameterId + Device.ParameterOffset);
            ModuleName = paramDef.Name;
            Status = false;
            BlockCount = false;
            EventsStored = -1;
            ValuesStored = -1;
            DeviceTypeID = Device.Generation;

            // The parameter is already in _parameterList before this block, so if creating the
            // reference fails it is logged and the parameter can still match incoming messages; it
            // just gets no poll list entry.
            try
            {
                Selronex.Toolkit.Plf.CommsCore.ConfigurationReference configReference = new Selronex.Toolkit.Plf.CommsCore.ConfigurationReference(Selronex.Toolkit.Plf.CommsCore.CommsCores.GetCoreForDevice(Device), Device.BaseParameterID, paramDef.ParameterId + Device.ParameterOffset, DataloggerStatusConfigID);

                if (configReference != null)
                {
                    _pollListConfigs.Add(configReference);
                }
            }
            catch (Exception ex)
            {
                loggingService.LogError(ex);
            }
        }

        /// <summary>
        /// Receives the parameter ID without offset, as listed in the device type's parameter
        /// details. Returns true when nothing is required or no configuration items exist, so those
        /// cases admit every parameter.
        /// </summary>
        private bool SupportsRequiredConfig(int parameterIdNoOffset, ConfigurationItems configs)
        {
            //Nothing required to be checked
            if (_requiredConfigs == null || _requiredConfigs.Count == 0)
            {
                return true;
            }

            //Nothing configured for device
            if (configs == null || configs.Count == 0)
            {
                return true;
            }

            //check if any of the required configs exist, if so return true
            foreach (int config in _requiredConfigs)
            {
                if (configs.ContainsConfiguration(parameterIdNoOffset, config))
                {
                    return true;
                }
            }

            //No configs found
            return false;
        }

        private void OnGotConfiguration(object sender, GotConfigurationEventArgs e)
        {
            if (e != null && e.Message != null)
            {
                if (_parameterList != null && _parameterList.Count > 0)
                {
                    try
                    {
                        if (_parameterList.Contains(e.Message.ParameterIdWithOffset))
                        {
                            //Contains ID - Check config ID
                            if (e.Message.ConfigurationId == DataloggerStatusConfigID)
                            {
                                // With offset 100 and _parameterID 3, a message for parameter 103
                                // is accepted, as is one for the base parameter. With _parameterID
                                // -1, only the base parameter's message counts.
                                if (e.Message.ParameterIdWithOffset == Device.BaseParameterID || (_parameterID != -1 && e.Message.ParameterIdWithOffset == Device.ParameterOffset + _parameterID))
                                {
                                    //Got Full message
                                    DeviceTypeID = e.Message.DeviceType;
                                    IDWithOffset = e.Message.ParameterIdWithOffset.ToString();

                                    // Field layout read here: 0 is events stored, 1 is values
                                    // stored, 2 is the block count flag, and 3 is the status.
                                    Status = Convert.ToBoolean(e.Message.Fields[3].Value);

                                    if (Device.Generation < FakeBlockModeStatusGenerations)
                                    {
                                        BlockCount = false;
                                    }
                                    else
                                    {
                                        BlockCount = Convert.ToBoolean(Convert.ToString(e.Message.Fields[2].Value));
                                    }

                                    EventsStored = Convert.ToInt32(e.Message.Fields[0].Value);
                                    ValuesStored = Convert.ToInt32(e.Message.Fields[1].Value);

                                    GotDataLoggerStatusConfig = true;
                                    _getDataLoggerData = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        loggingService.LogError(ex);
                    }
                }
            }
        }

        #region Subscriptions

        private void SubscribeEvents()
        {
            // GotConfiguration is a static event on CommsCores, so this subscription keeps the
            // instance reachable until UnsubscribeEvents removes it.
            CommsCores.GotConfiguration += OnGotConfiguration;
        }

        private void UnsubscribeEvents()
        {
            CommsCores.GotConfiguration -= OnGotConfiguration;

            // Clearing here ties the poll list's lifetime to the subscription; every exit path
            // (constructor end, StopListening, Close) disposes both together.
            ClearPollList();
        }

        #endregion Subscriptions

        private void ClearPollList()
        {
            if (_pollListConfigs != null)
            {
                _pollListConfigs.Clear();
                _pollListConfigs.Dispose();
                // Setting the field to null makes later calls skip the Clear and Dispose.
                _pollListConfigs = null;
            }
        }
        /// <summary>
        /// Both constructors leave this as Guid.Empty; the class itself never assigns another
        /// value.
        /// </summary>
        public Guid UniqueID { get; set; }

        /// <summary>
        /// Integer Counting for the time out
        /// </summary>
        private int WaitCounter;

        /// <summary>
        /// A Windows Forms timer raises Tick on the thread that pumps messages, here the thread
        /// running GetDataloggerinformation through Application.DoEvents.
        /// </summary>
        private System.Windows.Forms.Timer timerLoading = new Timer();

        private const int DataloggerStatusConfigID = 17; //"Datalogger Status" config id
    }
}
