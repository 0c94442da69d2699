/*
 * Holds a plain set of datalogger status values for one device. Each property reads and writes its
 * own backing field, with no validation, conversion or change notification, so callers must fill
 * it themselves.
 */
namespace Selronex.Toolkit.Addins.DataLogger.Internal
{
    public class DeviceInfo
    {
        private string _deviceType = string.Empty;
        private string _idWithOffset = string.Empty;
        private string _moduleName = string.Empty;
        /// <summary>
        /// Unlike DataloggerDevice, where BlockCount is a bool, the block count flag is kept here
        /// as text and starts empty.
        /// </summary>
        private string _blockCount = string.Empty;
        private bool _status;
        /// <summary>
        /// Starts selected, whereas DataloggerDevice starts with Selected false.
        /// </summary>
        private bool _selected = true;
        /// <summary>
        /// -1 marks a count or type ID that has not been read yet, matching the defaults in
        /// DataloggerDevice.
        /// </summary>
        private int _eventsStored = -1;
        private int _valuesStored = -1;
        private int _deviceTypeID = -1;
        /// <summary>
        /// Starts false and is only changed by whoever sets the property.
        /// </summary>
        private bool _gotdataloggerStatusConfig;

        public DeviceInfo()
        {
        }

        public string DeviceType
        {
            get { return _deviceType; }
            set { _deviceType = value; }
        }

        public string IDWithOffset
        {
            get { return _idWithOffset; }
            set { _idWithOffset = value; }
        }

        public string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        public string BlockCount
        {
            get { return _blockCount; }
            set { _blockCount = value; }
        }

        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public bool Selected
        {
            get { return _selected; }
            set { _selected = value; }
        }

        public int EventsStored
        {
            get { return _eventsStored; }
            set { _eventsStored = value; }
        }

        public int ValuesStored
        {
            get { return _valuesStored; }
            set { _valuesStored = value; }
        }

        public int DeviceTypeID
        {
            get { return _deviceTypeID; }
            set { _deviceTypeID = value; }
        }

        public bool GotDataLoggerStatusConfig
        {
            get { return _gotdataloggerStatusConfig; }
            set { _gotdataloggerStatusConfig = value; }
        }
    }
}
