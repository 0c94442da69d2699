using System;
using System.Collections.Concurrent;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.Comms;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
	/// <summary>
	/// Encapsulates a device identification tool
	/// </summary>
	public partial class DeviceIdentifier : IDisposable
	{
		#region Constants...
		const int HighestDeviceAddress = 10;
		const int HighestSubDeviceId = 40;
		const int SequenceDelaypollPeriodMilliseconds = 200;
		#endregion
		#region Constructor & class members
		readonly ILoggingService Logger;
		static ResourceManager Resources;
		int PollSequence;
		bool InSendQuery;
		BlockingCollection<PlfMessage> _UnprocessedMessagesFromCommsPort;
		Task PendingStartProcessingtask;
		int AddrBeingPolled;
		int TryReadyNextDeviceAddress;
		readonly CancellationTokenSource _CancellationTokenSource;
		/// <summary>
		/// Initialises a new instance of the <see cref="DeviceIdentifier"/> class
		/// </summary>
		/// <param name="controllingLogger">A vaild instance of a <see cref="ILoggingService"/> class</param>
		public DeviceIdentifier( ILoggingService controllingLogger )
		{
			// Provide defaults...
			Logger = controllingLogger;
			Enabled = false;
			CommsLossSeconds = (float)15;
			Devices = new Devices( Logger );
			_UnprocessedMessagesFromCommsPort = new BlockingCollection<PlfMessage>();
			PendingStartProcessingtask = null;
			AddrBeingPolled = 0;
			TryReadyNextDeviceAddress = 0;
			_CancellationTokenSource = new CancellationTokenSource();
		}
		#endregion
		#region Properties...
		/// <summary>
		/// Gets the devices known to the identifier
		/// </summary>
		public Devices Devices { get; }
		/// <summary>
		/// Gets/sets whether or not identification is enabled
		/// </summary>
		public bool Enabled
		{
			get { return _Enabled; }
			set
			{
				_Enabled = value;
				if ( value )
				{
					StartProcessing();
				}
			}
		}
		/// <summary>
		/// Gets/sets the period after which a communications loss is assumed
		/// </summary>
		public float CommsLossSeconds { get; set; }
		#endregion
		#region Events...
		/// <summary>
		/// Raised when a new device has been found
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
		/// Raised when a parameter is polled to a device
		/// </summary>
		public event EventHandler<PollParameterEventArgs> PollForParameter;
		/// <summary>
		/// Raised when a configuration is polled to a device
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
	}
}
