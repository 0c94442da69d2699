using System;
using System.Collections.Generic;
using System.Diagnostics;
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.MessageParser.Commands;
using Selronex.Toolkit.Plf.MessageParser.Responses;
using Selronex.Toolkit.Plf.Comms;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
	/// <summary>
	/// Encapsulates a device on the network, and the attempts to identify them
	/// </summary>
	public partial class Device
	{
		#region Constants...
		const int SelronexPen = 60674;                           // 0xed02
		const int BaseParameterIdDefault = 65536;				// 0x10000
		const int ParameterOffsetValueDefault = 1;
		const int Generation0 = 22;
		const int Generation1 = 0;
		const int Generation2 = 1;
		#endregion
		#region Private enumerations...
		enum ProbeStep
		{
			Idle = 0,
			Probing = 1,
			Handshake,
			Reading,
			Writing,
			Waiting,
			Retrying,
			Verifying,
			Pausing,
			Resuming,
			Finishing,
			Closing,
			Faulted
		};
		#endregion
		#region Constructor & class members
		readonly int MaximumParametersToBuffer;
		readonly Stopwatch IntervalBetweenPolls;
		readonly List<ParameterSlot> ParametersPolledAndWaitingForAResponse;
		readonly ConfigIndex RegularConfiguration;
		readonly ParameterIndex MissingRows;
		bool _ManualResponseSent;
		int _ManualResetCount;
		/// <summary>
		/// Initialises a new instance of the <see cref="Device"/> class
		/// which forms a part of the Device Identifier 
		/// </summary>
		/// <param name="controllingLogger">A valid logging service</param>
		/// <param name="maximumParametersToBuffer">The maximum amount of parameters to buffer</param>
		public Device( ILoggingService controllingLogger, int maximumParametersToBuffer )
		{
			// Create a new GUID...
			Id = Guid.NewGuid();
			PlatformCapabilities = new PlatformCapabilities();
			Logger = controllingLogger;
			IntervalBetweenPolls = new Stopwatch();
			// ..and init the stuff (don't want to rely on defaults)
			this.MaximumParametersToBuffer = maximumParametersToBuffer;

			ParametersPolledAndWaitingForAResponse = new List<ParameterSlot>();
			RegularConfiguration = new ConfigIndex();
			this.MissingRows = new ParameterIndex();
		}
		#endregion
		#region Member properties & fields...
		/// <summary>
		/// Gets the UID associated with the device
		/// </summary>
		public Guid Id { get; }

		/// <summary>
		/// In RP-Bus devices this value is normally 65536, but
		/// this class was designed for a different communicaldevice/protocol so we will work it out.
		/// </summary>
		public int BaseParameterID { get; internal set; }
		/// <summary>
		/// Gets the apparent generation of the device
		/// </summary>
		public int Generation { get; internal set; }
		/// <summary>
		/// Gets whether or not this device acts as a controller
		/// </summary>
		public bool IsController { get; internal set; }
		/// <summary>
		/// Gets the apparent Parameter Offset being employed by this very device.
		/// </summary>
		public int ParameterOffset { get; internal set; }
		private ProbeStep CommandsSent;
		/// <summary>
		/// Gets the current identity status of the device
		/// </summary>
		public DeviceStatus Status { get; internal set; }
		/// <summary>
		/// Gets : Sets the user-defined string that identifies a device
		/// </summary>
		public string UserTag { get; set; }
		/// <summary>
		/// Gets the payload/drive payload/DOT variant of the device
		/// </summary>
		public VariantIdentifiers IdentifiedVariant { get; internal set; }
		DateTime PollSentTimeAsDateTime;
		int PollSentHour;
		/// <summary>
		/// Gets the name of the device
		/// </summary>
		public string Name { get; internal set; }
		private readonly ILoggingService Logger;
		// The time this device took to respond to the blank poll
		double BlankPollResponseSeconds;
		/// <summary>
		/// Gets/sets the seconds after which we ought to assume a communications loss with this device.
		/// </summary>
		internal float CommsLossSeconds { get; set; }
		/// <summary>
		/// Gets a value that determines if THIS device is a Mark 1 (expert1) device or newer type.
		/// </summary>
		public bool IsMark1 { get; internal set; }
		int ManualResetIgnorePeriod;
		DateTime LastResponseTime;
		TimeSpan ResponseDelay;
		int RetryCount;
		/// <summary>
		/// Gets the PlatformCapabilities of the device
		/// </summary>
		public PlatformCapabilities PlatformCapabilities { get; }
		#endregion
		#region Events...
		/// <summary>
		/// Raised when communications with this device is lost
		/// </summary>
		public event EventHandler CommsLost;
		/// <summary>
		/// Raised after the device has been identified
		/// </summary>
		public event EventHandler Identified;
		/// <summary>
		/// Raised when a parameter is polled to this device
		/// </summary>
		public event EventHandler<PollParameterEventArgs> PollForParameter;
		/// <summary>
		/// Raised when a configuration is polled to this device
		/// </summary>
		public event EventHandler<PollConfigurationEventArgs> PollForConfiguration;
		/// <summary>
		/// Raised when a parameter response is received by this device
		/// </summary>
		public event EventHandler<GotParameterEventArgs> GotParameter;
		/// <summary>
		/// Raised when a configuration response is received by this device.
		/// </summary>
		public event EventHandler<GotConfigurationEventArgs> GotConfiguration;
		#endregion
	}
}
