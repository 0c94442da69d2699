using Selronex.Toolkit.Modbus;
using System;

internal abstract class ModbusTransport
{
	#region Abstract methods
	protected readonly Selronex.Toolkit.Logging.ILoggingService LoggingService;

	protected ModbusTransport(Selronex.Toolkit.Logging.ILoggingService loggingService)
	{
		LoggingService = loggingService;
	}

	/// <summary>
	/// Callback function for the serial port read thread
	/// </summary>
	public abstract void ProcessReceived(ref byte[] buffer);


	/// <summary>
	/// Build the message to be sent. Prepend device addresses (RTU or TCP), append address, 
	/// calculate whatever needs to be e.g. checksum or crc, pad with header and tail, if any, 
	/// calculate length of the message and prepend it in its place and whatever else 
	/// is necessary for the particular mode of the implementing class instance.
	/// </summary>
	/// <param name="functionCode">Protocol address</param>
	/// <param name="matter">Body of the intended message.</param>
	public abstract byte[] BuildRequest(byte functionCode, byte[] matter);


	/// <summary>
	/// In case of 16 bit CRC is for Modbus RTU (or Modbus ASCII)
	/// </summary>
	protected abstract ushort ComputeChecksum(byte[] buffer, int offset, int count);


	#endregion

	#region Public events
	EventHandler<GotMessageEventArgs> gotMessage;
	/// <summary>
	/// Occurs when master gets a message from slave. 
	/// </summary>
	public event EventHandler<GotMessageEventArgs> GotMessage
	{
		add
		{
			gotMessage -= value;
			gotMessage += value;
		}
		remove
		{
			gotMessage -= value;
		}
	}

	protected void OnGotMessage(GotMessageEventArgs e)
	{
		gotMessage?.Invoke(this, e);
	}
	#endregion
}
