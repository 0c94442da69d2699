/*
 * Builds MODBUS request bodies, sends them over the serial port through the mode's framing, and
 * turns the replies into events. Each public request packs its fields as big-endian words and
 * calls Send. Send stores the request in masterRequest, frames and writes it, then starts a
 * listening thread. Listen gathers received bytes in bufferRx and hands them to the framing
 * builder. The builder's GotMessage and ChecksumError events come back into OnGotMessage and
 * OnChecksumError on that thread, which set gotReply and raise the event for the awaited function
 * code. Send refuses a new request while IsBusy, because the handlers read the shared
 * masterRequest, bufferTx and gotReply.
 */
using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.Protocol;
using System;
using System.Collections;
using System.IO.Ports;
using System.Threading;

namespace Selronex.Toolkit.Modbus
{
	/// <summary>
	/// The requests of the master. Each one frames its request through the transport of
	/// <see cref="Mode"/>, writes it to the port and returns; a listening thread (see
	/// <see cref="IsBusy"/>) waits up to <see cref="TimeoutMillisecs"/> for the reply and raises
	/// the reply's event, <see cref="ErrorReply"/> or <see cref="NoReply"/>. With
	/// <c>stopOnFirstReply</c> the listening ends at the first reply, otherwise it goes on until
	/// the timeout and raises an event for each reply.
	/// </summary>
	public partial class ModbusMaster
	{
		/// <summary>
		/// Set by the reply handlers on the listening thread. It ends Listen early when
		/// StopOnFirstReply is set, and it stops NoReply from being raised.
		/// </summary>
		private bool gotReply;

		/// <summary>
		/// Gets the baud rate of the serial port.
		/// </summary>
		public int BaudRate
		{
			get { return serialPort.BaudRate; }
		}

		/// <summary>
		/// Gets the parity of the serial port.
		/// </summary>
		public Parity Parity
		{
			get { return serialPort.Parity; }
		}

		/// <summary>MODBUS function 3 for one register: the reply raises <see cref="GotHoldingRegister"/>.</summary>
		public void ReadHoldingRegister(bool stopOnFirstReply, byte slave, ushort address)
		{
			// Single marks the request so that OnGotMessage raises GotHoldingRegister with one
			// value instead of GotHoldingRegisters with an array.
			Send(new ModbusRequest { FunctionCode = 3, SlaveAddress = slave, Address = address, Count = 1, Single = true, StopOnFirstReply = stopOnFirstReply }, Words(address, 1));
		}

		/// <summary>MODBUS function 3, read holding registers.</summary>
		public void ReadHoldingRegisters(bool stopOnFirstReply, byte slave, ushort address, ushort count)
		{
			Send(new ModbusRequest { FunctionCode = 3, SlaveAddress = slave, Address = address, Count = count, StopOnFirstReply = stopOnFirstReply }, Words(address, count));
		}

		/// <summary>MODBUS function 4, read input registers.</summary>
		public void ReadInputRegisters(bool stopOnFirstReply, byte slave, ushort address, ushort count)
		{
			Send(new ModbusRequest { FunctionCode = 4, SlaveAddress = slave, Address = address, Count = count, StopOnFirstReply = stopOnFirstReply }, Words(address, count));
		}

		/// <summary>MODBUS function 5, write single coil.</summary>
		public void WriteCoil(bool stopOnFirstReply, byte slave, ushort address, bool value)
		{
			// A coil value is sent as 0xFF00 for on and 0 for off in the place of the register
			// value, so the body is address then value.
			Send(new ModbusRequest { FunctionCode = 5, SlaveAddress = slave, Address = address, Count = 1, StopOnFirstReply = stopOnFirstReply }, Words(address, (ushort)(value ? 0xFF00 : 0)));
		}

		/// <summary>MODBUS function 6, write single register.</summary>
		public void WriteHoldingRegister(bool stopOnFirstReply, byte slave, ushort address, ushort value)
		{
			Send(new ModbusRequest { FunctionCode = 6, SlaveAddress = slave, Address = address, Count = 1, StopOnFirstReply = stopOnFirstReply }, Words(address, value));
		}

		/// <summary>MODBUS function 15, write multiple coils.</summary>
		public void WriteCoils(bool stopOnFirstReply, byte slave, ushort address, BitArray values)
		{
			// BitArray.CopyTo packs bit 0 into the lowest bit of byte 0, which is the MODBUS coil
			// order; for example, 10 coils need (10 + 7) / 8 = 2 bytes.
			var packed = new byte[(values.Count + 7) / 8];
			values.CopyTo(packed, 0);
			var body = new byte[5 + packed.Length];
			// Body layout: address (2 bytes), coil count (2), byte count (1), then the packed
			// coils.
			Array.Copy(Words(address, (ushort)values.Count), body, 4);
			body[4] = (byte)packed.Length;
			Array.Copy(packed, 0, body, 5, packed.Length);
			Send(new ModbusRequest { FunctionCode = 15, SlaveAddress = slave, Address = address, Count = (ushort)values.Count, Bits = values, StopOnFirstReply = stopOnFirstReply }, body);
		}

		/// <summary>MODBUS function 16, write multiple registers.</summary>
		public void WriteHoldingRegisters(bool stopOnFirstReply, byte slave, ushort address, ushort[] values)
		{
			var body = new byte[5 + values.Length * 2];
			Array.Copy(Words(address, (ushort)values.Length), body, 4);
			body[4] = (byte)(values.Length * 2);
			Array.Copy(Words(values), 0, body, 5, values.Length * 2);
			Send(new ModbusRequest { FunctionCode = 16, SlaveAddress = slave, Address = address, Count = (ushort)values.Length, Values = values, StopOnFirstReply = stopOnFirstReply }, body);
		}

		/// <summary>MODBUS function 17, report slave ID.</summary>
		public void ReportSlaveID(bool stopOnFirstReply, byte slave)
		{
			Send(new ModbusRequest { FunctionCode = 17, SlaveAddress = slave, StopOnFirstReply = stopOnFirstReply }, new byte[0]);
		}

		/// <summary>MODBUS function 20, read file records (as many words of each as its Values holds).</summary>
		public void ReadFile(bool stopOnFirstReply, byte slave, FileRecord[] records)
		{
			// Each sub-request is 7 bytes: reference type 6, file number, record number and word
			// count. For two records the body is 15 bytes with a byte count of 14.
			var body = new byte[1 + records.Length * 7];
			body[0] = (byte)(records.Length * 7);
			for (int i = 0; i < records.Length; i++)
			{
				body[1 + i * 7] = 6;
				Array.Copy(Words(records[i].FileNumber, records[i].RecordNumber, (ushort)records[i].Values.Length), 0, body, 2 + i * 7, 6);
			}
			Send(new ModbusRequest { FunctionCode = 20, SlaveAddress = slave, Records = records, StopOnFirstReply = stopOnFirstReply }, body);
		}

		/// <summary>MODBUS function 21, write file records. A reply that does not echo the request raises <see cref="FileWriteError"/>.</summary>
		public void WriteFile(bool stopOnFirstReply, byte slave, FileRecord[] records)
		{
			// Each record takes 7 header bytes plus 2 per word. For example, records of 2 and 3
			// words give 11 + 13 = 24.
			int length = 0;
			foreach (FileRecord record in records)
				length += 7 + record.Values.Length * 2;

			var body = new byte[1 + length];
			body[0] = (byte)length;
			int at = 1;
			foreach (FileRecord record in records)
			{
				// at points at the record's reference type; the header words follow at at + 1 and
				// the data at at + 7.
				body[at] = 6;
				Array.Copy(Words(record.FileNumber, record.RecordNumber, (ushort)record.Values.Length), 0, body, at + 1, 6);
				Array.Copy(Words(record.Values), 0, body, at + 7, record.Values.Length * 2);
				at += 7 + record.Values.Length * 2;
			}
			Send(new ModbusRequest { FunctionCode = 21, SlaveAddress = slave, Records = records, StopOnFirstReply = stopOnFirstReply }, body);
		}

		/// <summary>
		/// Closes the serial port.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && serialPort != null)
			{
				// The join waits until listening ends, which can take up to the timeout. It is
				// skipped when Dispose runs on the listening thread, such as from an event
				// handler, because a thread cannot join itself.
				if (listenThread != null && listenThread.IsAlive && listenThread != Thread.CurrentThread)
					listenThread.Join();
				if (serialPort.IsOpen)
					serialPort.Close();
				Log(LogLevel.Debug, "ModBus master closed port " + serialPort.PortName);
			}
		}

		private void Send(ModbusRequest request, byte[] body)
		{
			// masterRequest, bufferTx and bufferRx are shared with the listening thread, so a
			// second request must wait for the first to finish.
			if (IsBusy)
				throw new InvalidOperationException("The Modbus master is busy with another request.");
			if (unitOfDataBuilder is null)
				throw new InvalidOperationException("The Modbus mode has not been set.");

			((ModRTU)unitOfDataBuilder).SlaveAddress = request.SlaveAddress;
			// The transport's address decides the first byte of the built frame, so it is set
			// before BuildRequest.
			unitOfDataBuilder.GotMessage += OnGotMessage;
			((ModRTU)unitOfDataBuilder).ChecksumError -= OnChecksumError;
			((ModRTU)unitOfDataBuilder).ChecksumError += OnChecksumError;

			masterRequest = request;
			slaveAddress = request.SlaveAddress;
			bufferTx = unitOfDataBuilder.BuildRequest(request.FunctionCode, body);
			bufferRx = new byte[0];
			gotReply = false;

			// Stale bytes are dropped before writing, so leftovers from an earlier exchange are
			// not read as this reply.
			serialPort.DiscardInBuffer();
			serialPort.Write(bufferTx, 0, bufferTx.Length);
			// The timeout is counted from after the write returns.
			deadline = DateTime.Now.AddMilliseconds(timeOut);
			Log(LogLevel.Trace, "Sent function " + request.FunctionCode + " to slave " + request.SlaveAddress);

			listenThread = new Thread(Listen) { IsBackground = true, Name = "Modbus master" };
			listenThread.Start();
		}

		private void Listen()
		{
			var chunk = new byte[256];
			// The loop stops at the deadline, or at the first reply when StopOnFirstReply is set.
			// Otherwise every reply up to the deadline raises its event.
			while (DateTime.Now < deadline && !(gotReply && masterRequest.StopOnFirstReply))
			{
				int count = 0;
				try
				{
					if (serialPort.IsOpen && serialPort.BytesToRead > 0)
						count = serialPort.Read(chunk, 0, Math.Min(chunk.Length, serialPort.BytesToRead));
				}
				catch (Exception ex) when (ex is TimeoutException || ex is InvalidOperationException || ex is System.IO.IOException)
				{
					Log(LogLevel.Warn, "Modbus read failed: " + ex.Message);
				}

				if (count > 0)
				{
					var received = new byte[bufferRx.Length + count];
					Array.Copy(bufferRx, received, bufferRx.Length);
					Array.Copy(chunk, 0, received, bufferRx.Length, count);
					bufferRx = received;
					// The transport cuts each complete frame off the front of bufferRx and raises
					// its events synchronously on this thread. A partial frame stays in bufferRx
					// until more bytes arrive.
					unitOfDataBuilder.ProcessReceived(ref bufferRx);
				}
				else
				{
					Thread.Sleep(2);
				}
			}

			// A reply with a wrong CRC counts as a reply here, so it raises ErrorReply and not
			// NoReply.
			if (!gotReply)
			{
				Log(LogLevel.Debug, "No reply from slave " + slaveAddress);
				NoReply?.Invoke(this, new NoReplyEventArgs(slaveAddress, bufferTx));
			}
		}

		private void OnChecksumError(object sender, GotMessageEventArgs args)
		{
			// Frames from other slaves are ignored and do not end the wait. The body passed on
			// here is the whole received frame.
			if (args.SlaveAddress != masterRequest.SlaveAddress)
				return;
			gotReply = true;
			ErrorReply?.Invoke(this, new ErrorReplyEventArgs(args.SlaveAddress, "CRC error in the reply.", bufferTx, args.MessageBody));
		}

		private void OnGotMessage(object sender, GotMessageEventArgs args)
		{
			ModbusRequest request = masterRequest;
			byte[] body = args.MessageBody;
			// The body starts at the function code, because the transport has removed the address
			// and the CRC.
			if (args.SlaveAddress != request.SlaveAddress)
				return;

			gotReply = true;
			byte slave = args.SlaveAddress;

			// A set high bit marks a MODBUS exception reply; body[1] holds the exception code.
			if ((body[0] & 0x80) != 0)
			{
				ErrorReply?.Invoke(this, new ErrorReplyEventArgs(slave, "Modbus exception " + body[1] + " to function " + (body[0] & 0x7F) + ".", bufferTx, body));
				return;
			}

			if (body[0] != request.FunctionCode)
			{
				ErrorReply?.Invoke(this, new ErrorReplyEventArgs(slave, "Reply to function " + body[0] + " while waiting for function " + request.FunctionCode + ".", bufferTx, body));
				return;
			}

			switch (request.FunctionCode)
			{
				case 1:
				case 2:
					// The bit array is cut to the number of bits asked for, which drops the
					// padding bits of the last byte.
					var bits = new BitArray(Slice(body, 2, body[1])) { Length = request.Count };
					(request.FunctionCode == 1 ? GotCoils : GotDiscreteInputs)?.Invoke(this, new MultiDiscreteEventArgs(slave, request.Address, bits));
					break;

				case 3:
				case 4:
					ushort[] values = ToWords(body, 2, body[1] / 2);
					// If the reply holds no words, the single-register event reports 0.
					if (request.Single)
						(request.FunctionCode == 3 ? GotHoldingRegister : GotInputRegister)?.Invoke(this, new ReadWriteEventArgs(slave, request.Address, values.Length > 0 ? values[0] : (ushort)0));
					else
						(request.FunctionCode == 3 ? GotHoldingRegisters : GotInputRegisters)?.Invoke(this, new ReadWriteMultiEventArgs(slave, request.Address, values));
					break;

				case 5:
					// A write-coil reply echoes the address at body[1..2] and the value at
					// body[3..4].
					WroteCoil?.Invoke(this, new SingleDiscreteEventArgs(slave, ToWords(body, 1, 1)[0], ToWords(body, 3, 1)[0] == 0xFF00));
					break;

				case 6:
					WroteHoldingRegister?.Invoke(this, new ReadWriteEventArgs(slave, ToWords(body, 1, 1)[0], ToWords(body, 3, 1)[0]));
					break;

				case 15:
					// The reply only echoes the address and count, so the event reports the bits
					// that were sent.
					WroteCoils?.Invoke(this, new MultiDiscreteEventArgs(slave, request.Address, request.Bits));
					break;

				case 16:
					WroteHoldingRegisters?.Invoke(this, new ReadWriteMultiEventArgs(slave, request.Address, request.Values));
					break;

				case 17:
					GotSlaveID?.Invoke(this, new SlaveIDEventArgs(slave, Slice(body, 2, body[1])));
					break;

				case 20:
					// Each sub-response is a length byte, then the reference type, then the words.
					// For example, a length of 5 gives (5 - 1) / 2 = 2 words read from at + 2, and
					// the next sub-response starts at at + 6.
					int at = 2;
					foreach (FileRecord record in request.Records)
					{
						if (at >= body.Length)
							break;
						int words = (body[at] - 1) / 2;
						GotFileRecords?.Invoke(this, new FileRecordEventArgs(slave, record.FileNumber, record.RecordNumber, ToWords(body, at + 2, words)));
						at += 1 + body[at];
					}
					break;

				case 21:
					// The reply echoes the request: the first record that differs was not written.
					int offset = 3;
					// bufferTx[offset] lines up with body[offset - 1], because the body lacks the
					// address byte. Offset 3 is the first record's reference type, just after the
					// byte count.
					for (int i = 0; i < request.Records.Length; i++)
					{
						int length = 7 + request.Records[i].Values.Length * 2;
						for (int b = 0; b < length; b++)
						{
							int index = offset + b;
							// The comparison stops short of the request's two CRC bytes. A reply
							// that is too short also counts as a mismatch for record i.
							if (index >= bufferTx.Length - 2 || index - 1 >= body.Length || body[index - 1] != bufferTx[index])
							{
								FileWriteError?.Invoke(this, new FileWriteErrorEventArgs(slave, bufferTx, body, i));
								return;
							}
						}
						offset += length;
					}
					// The reply matched the whole request, so each record is reported with the
					// values that were written.
					foreach (FileRecord record in request.Records)
						WroteFileRecords?.Invoke(this, new FileRecordEventArgs(slave, record.FileNumber, record.RecordNumber, record.Values));
					break;
			}
		}

		/// <summary>
		/// Each word is written high byte first; for example, 0x1234 becomes 0x12, 0x34.
		/// </summary>
		private static byte[] Words(params ushort[] words)
		{
			var bytes = new byte[words.Length * 2];
			for (int i = 0; i < words.Length; i++)
			{
				bytes[i * 2] = (byte)(words[i] >> 8);
				bytes[i * 2 + 1] = (byte)words[i];
			}
			return bytes;
		}

		private static ushort[] ToWords(byte[] bytes, int offset, int count)
		{
			// The count is clamped to the whole words left after offset, so a short body gives
			// fewer words and a trailing odd byte is ignored.
			var words = new ushort[Math.Max(0, Math.Min(count, (bytes.Length - offset) / 2))];
			for (int i = 0; i < words.Length; i++)
				words[i] = (ushort)((bytes[offset + i * 2] << 8) | bytes[offset + i * 2 + 1]);
			return words;
		}

		private static byte[] Slice(byte[] bytes, int offset, int count)
		{
			// The count is clamped to the bytes left after offset, and an offset past the end
			// gives an empty array.
			var slice = new byte[Math.Max(0, Math.Min(count, bytes.Length - offset))];
			Array.Copy(bytes, offset, slice, 0, slice.Length);
			return slice;
		}
	}
}
