using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
	/// <summary>
	/// The collection of devices found by a tool that sends commands to devices in order to establish
	/// their identity and capabilities
	/// </summary>
	public partial class Devices : IEnumerable<Device>
	{
		#region Class members
		readonly ILoggingService Logger;
		readonly SortedList<int, Device> dictDevices;
		readonly object runningLock;
		#endregion
		#region Constructor...
		/// <summary>
		/// Creates an instance of the <see cref="Devices"/> class
		/// </summary>
		/// <param name="controllingLogger">A valid <see cref="ILoggingService"/> class</param>
		public Devices( ILoggingService controllingLogger )
		{
			Logger = controllingLogger;
			dictDevices = new SortedList<int, Device>();
			CommsLossSeconds = 15;
			runningLock = new object();
		}
		#endregion
		#region Events...
		/// <summary>
		/// Raised when a new device has been identified
		/// </summary>
		public event EventHandler<DeviceEventArgs> DeviceAdded;
		/// <summary>
		/// Raised when a device is fully identified
		/// </summary>
		public event EventHandler<DeviceEventArgs> DeviceIdentified;
		/// <summary>
		/// Raised when a device is lost
		/// </summary>
		public event EventHandler<DeviceEventArgs> DeviceRemoved;
		/// <summary>
		/// Raised when a parameter is polled to this device
		/// </summary>
		public event EventHandler<PollParameterEventArgs> PollForParameter;
		/// <summary>
		/// Raised when a configuration is polled to this device
		/// </summary>
		public event EventHandler<PollConfigurationEventArgs> PollForConfiguration;
		/// <summary>
		/// Raised when a parameter response is received from a device
		/// </summary>
		public event EventHandler<GotParameterEventArgs> GotParameter;
		/// <summary>
		/// Raised when a configuration response is received from a device
		/// </summary>
		public event EventHandler<GotConfigurationEventArgs> GotConfiguration;
		#endregion
		#region Properties...
		/// <summary>
		/// Gets specific devices in this class by index
		/// </summary>
		/// <param name="index">The index of the <see cref="Device"/> to return</param>
		/// <returns>the device if found, else null</returns>
		public Device this[ int index ]
		{
			get
			{
				Device returnValue = null;
				if ( index >= 0 && index < dictDevices.Count )
				{
					returnValue = dictDevices.Values[index];
				}
				return returnValue;
			}
		}
		/// <summary>
		/// Gets the total amount of devices under consideration by any process
		/// </summary>
		public int CountAll
		{
			get { return dictDevices.Count; }
		}
		/// <summary>
		/// Gets the total amount of devices identified and ready to poll.
		/// </summary>
		public int CountIdentified
		{
			get
			{
				int returnValue = 0;
				foreach ( KeyValuePair<int, Device> Device in dictDevices )
				{
					if ( Device.Value.Status == DeviceStatus.Identified )
					{
						++returnValue;
					}
				}
				return returnValue;
			}
		}
		/// <summary>
		/// Gets/sets the seconds after which a communications loss is assumed
		/// </summary>
		internal float CommsLossSeconds { get; set; }
		#endregion
	}
}
