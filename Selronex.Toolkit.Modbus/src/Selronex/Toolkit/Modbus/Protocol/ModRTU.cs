using System;
using System.Collections.Generic;
using Selronex.Toolkit.Logging;

namespace Selronex.Toolkit.Modbus.Protocol
{
	/// <summary>
	/// Modbus RTU framing on the master's side: [address][function][data][CRC16 low][CRC16 high].
	/// A reply's length is worked out from its function code (and byte count), so frames are
	/// cut out of the received bytes as soon as they are complete.
	/// </summary>
	internal class ModRTU : ModbusTransport
	{
		public ModRTU(ILoggingService loggingService) : base(loggingService)
		{
		}

		/// <summary>
		/// Address of the slave the next request goes to.
		/// </summary>
		public byte SlaveAddress { get; set; }

		/// <summary>
		/// Occurs when a complete frame came in whose CRC16 is wrong (the whole frame is passed on).
		/// </summary>
		public event EventHandler<GotMessageEventArgs> ChecksumError;

		public override byte[] BuildRequest(byte functionCode, byte[] matter)
		{
			var frame = new byte[matter.Length + 4];
			frame[0] = SlaveAddress;
			frame[1] = functionCode;
			Array.Copy(matter, 0, frame, 2, matter.Length);
			ushort crc = ComputeChecksum(frame, 0, frame.Length - 2);
			frame[frame.Length - 2] = (byte)(crc & 0xFF);
			frame[frame.Length - 1] = (byte)(crc >> 8);
			return frame;
		}

		public override void ProcessReceived(ref byte[] buffer)
		{
			while (buffer.Length >= 5)
			{
				int length = FrameLength(buffer);
				if (length < 0 || buffer.Length < length)
					return;

				var frame = new byte[length];
				Array.Copy(buffer, frame, length);
				var rest = new byte[buffer.Length - length];
				Array.Copy(buffer, length, rest, 0, rest.Length);
				buffer = rest;

				ushort crc = ComputeChecksum(frame, 0, length - 2);
				if (frame[length - 2] == (crc & 0xFF) && frame[length - 1] == (crc >> 8))
				{
					var body = new byte[length - 3];
					Array.Copy(frame, 1, body, 0, body.Length);
					OnGotMessage(new GotMessageEventArgs(frame[0], body));
				}
				else
				{
					LoggingService?.Log(LogLevel.Warn, "Modbus RTU frame with a wrong CRC16 from slave " + frame[0]);
					ChecksumError?.Invoke(this, new GotMessageEventArgs(frame[0], frame));
				}
			}
		}

		/// <summary>
		/// Whole length of the reply frame at the start of the buffer, or -1 while too little of it is there.
		/// </summary>
		private static int FrameLength(byte[] buffer)
		{
			byte functionCode = buffer[1];
			if ((functionCode & 0x80) != 0)
				return 5;

			switch (functionCode)
			{
				case 5:
				case 6:
				case 15:
				case 16:
					return 8;
				default:
					// 1, 2, 3, 4, 17, 20 and 21 carry a byte count after the function code.
					return buffer.Length >= 3 ? 3 + buffer[2] + 2 : -1;
			}
		}

		/// <summary>
		/// Modbus CRC16: polynomial 0xA001 (reflected 0x8005), starting at 0xFFFF; sent low byte first.
		/// </summary>
		protected override ushort ComputeChecksum(byte[] buffer, int offset, int count)
		{
			ushort crc = 0xFFFF;
			for (int i = offset; i < offset + count; i++)
			{
				crc ^= buffer[i];
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
			}
			return crc;
		}
	}

	/// <summary>
	/// The request the master is waiting on a reply to.
	/// </summary>
	internal class ModbusRequest
	{
		public byte SlaveAddress;
		public byte FunctionCode;
		public ushort Address;
		public ushort Count;
		public bool Single;
		public bool StopOnFirstReply;
		public FileRecord[] Records;
		public ushort[] Values;
		public System.Collections.BitArray Bits;
	}
}
