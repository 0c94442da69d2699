using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Selronex.Toolkit.Plf.Comms;
using Selronex.Toolkit.Plf.MessageParser;
using Selronex.Toolkit.Plf.MessageParser.Responses;

namespace Selronex.Toolkit.Plf.DeviceIdentifier
{
	public partial class DeviceIdentifier
	{
		bool _Enabled;
		bool _Disposed;
		readonly object _StartLock = new object();
		readonly List<KeyValuePair<Predicate<ConfigurationMessage>, TaskCompletionSource<ConfigurationMessage>>> _ConfigurationWaiters =
			new List<KeyValuePair<Predicate<ConfigurationMessage>, TaskCompletionSource<ConfigurationMessage>>>();

		/// <summary>
		/// Takes a message received from the link; it is processed on the identifier's own task
		/// </summary>
		/// <param name="message">The message received</param>
		public void ProcessMessage( PlfMessage message )
		{
			if ( !_UnprocessedMessagesFromCommsPort.IsAddingCompleted )
			{
				_UnprocessedMessagesFromCommsPort.Add( message );
			}
		}

		/// <summary>
		/// Waits for a configuration that matches, as received from the link after this call
		/// </summary>
		/// <param name="match">Which configuration to wait for</param>
		/// <param name="timeout">How long to wait</param>
		/// <param name="sendPoll">Sends the poll the configuration answers, once the wait is set up; may be null when it was sent already</param>
		/// <returns>The configuration, or null when none came in time</returns>
		public ConfigurationMessage AwaitableConfiguration( Predicate<ConfigurationMessage> match, TimeSpan timeout, Action sendPoll )
		{
			var waiter = new KeyValuePair<Predicate<ConfigurationMessage>, TaskCompletionSource<ConfigurationMessage>>(
				match, new TaskCompletionSource<ConfigurationMessage>() );
			lock ( _ConfigurationWaiters )
			{
				_ConfigurationWaiters.Add( waiter );
			}
			try
			{
				sendPoll?.Invoke();
				return waiter.Value.Task.Wait( timeout ) ? waiter.Value.Task.Result : null;
			}
			finally
			{
				lock ( _ConfigurationWaiters )
				{
					_ConfigurationWaiters.Remove( waiter );
				}
			}
		}

		/// <summary>
		/// Stops identification and processing, and forgets the devices
		/// </summary>
		public void Dispose()
		{
			if ( _Disposed )
			{
				return;
			}
			_Disposed = true;
			_Enabled = false;
			_CancellationTokenSource.Cancel();
			_UnprocessedMessagesFromCommsPort.CompleteAdding();
			PendingStartProcessingtask?.Wait( 1000 );
		}

		/// <summary>
		/// Forgets every device (the link is closed), raising DeviceRemoved for each
		/// </summary>
		public void Reset()
		{
			foreach ( Device device in Devices.Clear() )
			{
				DeviceRemoved?.Invoke( this, new DeviceEventArgs( device ) );
			}
		}

		void StartProcessing()
		{
			lock ( _StartLock )
			{
				if ( PendingStartProcessingtask == null && !_Disposed )
				{
					PendingStartProcessingtask = Task.Factory.StartNew( Process, _CancellationTokenSource.Token, TaskCreationOptions.LongRunning, TaskScheduler.Default );
				}
			}
		}

		void Process()
		{
			DateTime nextPoll = DateTime.UtcNow;
			CancellationToken token = _CancellationTokenSource.Token;
			while ( !token.IsCancellationRequested )
			{
				PlfMessage message;
				try
				{
					if ( _UnprocessedMessagesFromCommsPort.TryTake( out message, 50, token ) )
					{
						Handle( message );
					}
				}
				catch ( OperationCanceledException )
				{
					return;
				}
				catch ( Exception ex )
				{
					Logger?.Warn( "Message not processed", ex );
				}
				if ( _Enabled && DateTime.UtcNow >= nextPoll )
				{
					nextPoll = DateTime.UtcNow.AddMilliseconds( SequenceDelaypollPeriodMilliseconds );
					PollNextAddress();
					foreach ( Device device in Devices.RemoveSilent() )
					{
						DeviceRemoved?.Invoke( this, new DeviceEventArgs( device ) );
					}
				}
			}
		}

		/// <summary>
		/// Polls the identity of the next address: every address without a device, and the devices
		/// not heard from for a third of the communications loss period
		/// </summary>
		void PollNextAddress()
		{
			Devices.CommsLossSeconds = CommsLossSeconds;
			for ( int tries = 0; tries <= HighestDeviceAddress; tries++ )
			{
				int address = AddrBeingPolled;
				AddrBeingPolled = AddrBeingPolled >= HighestDeviceAddress ? 0 : AddrBeingPolled + 1;
				Device known = Devices.AtAddress( address );
				if ( known == null || known.IsSilent( CommsLossSeconds / 3 ) )
				{
					++PollSequence;
					PollForConfiguration?.Invoke( this, new PollConfigurationEventArgs( address, Device.IdentityConfigurationId ) );
					return;
				}
			}
		}

		void Handle( PlfMessage message )
		{
			byte[] bytes = message.MessageBytes;
			switch ( message.MessageType )
			{
				case EnvtMessageType.Configuration:
					if ( WireFormatConfigurationId( bytes ) == Device.IdentityConfigurationId )
					{
						HandleIdentity( new IdentificationResponse( bytes.Skip( ConfigurationMessage.HeaderLength ).ToArray() ) );
					}
					else
					{
						HandleConfiguration( bytes );
					}
					break;
				case EnvtMessageType.Parameter:
					HandleParameter( bytes );
					break;
			}
		}

		static int WireFormatConfigurationId( byte[] bytes )
		{
			return MessageParser.WireFormat.ReadUInt16( bytes, 2 );
		}

		void HandleIdentity( IdentificationResponse identity )
		{
			Device device = Devices.AtAddress( identity.Address );
			bool added = device == null;
			if ( added )
			{
				device = new Device( Logger, 16 );
			}
			bool identified = device.ApplyIdentity( identity );
			if ( added )
			{
				Devices.Add( identity.Address, device );
				DeviceAdded?.Invoke( this, new DeviceEventArgs( device ) );
			}
			if ( identified )
			{
				Devices.OnIdentified( device );
				DeviceIdentified?.Invoke( this, new DeviceEventArgs( device ) );
			}
		}

		void HandleConfiguration( byte[] bytes )
		{
			Device device = Devices.ForParameter( MessageParser.WireFormat.ReadUInt16( bytes, 0 ) );
			var config = new ConfigurationMessage( device?.ParameterOffset ?? 0, device?.Generation ?? -1, bytes, Logger );
			device?.Heard();
			List<TaskCompletionSource<ConfigurationMessage>> matched;
			lock ( _ConfigurationWaiters )
			{
				matched = _ConfigurationWaiters.Where( w => w.Key( config ) ).Select( w => w.Value ).ToList();
			}
			foreach ( var waiter in matched )
			{
				waiter.TrySetResult( config );
			}
			var e = new GotConfigurationEventArgs( config );
			device?.OnGotConfiguration( e );
			Devices.OnGotConfiguration( e );
			GotConfiguration?.Invoke( this, e );
		}

		void HandleParameter( byte[] bytes )
		{
			int parameterId = MessageParser.WireFormat.ReadUInt16( bytes, 0 );
			Device device = Devices.ForParameter( parameterId );
			var parameter = new ParameterMessage( device?.ParameterOffset ?? 0, device?.Generation ?? -1, bytes, Logger );
			device?.Heard();
			var tracked = new TrackedParameter( device, parameterId ) { LastReceived = DateTime.Now, ReceivedValue = parameter };
			var e = new GotParameterEventArgs( parameter, tracked );
			device?.OnGotParameter( e );
			Devices.OnGotParameter( e );
			GotParameter?.Invoke( this, e );
		}
	}
}
