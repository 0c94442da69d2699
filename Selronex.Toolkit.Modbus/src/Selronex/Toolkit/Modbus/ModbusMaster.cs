using Selronex.Toolkit.Logging;
using Selronex.Toolkit.Modbus.Protocol;
using System;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Selronex.Toolkit.Modbus
{
	/// <summary>
	/// Provides a Modbus Master (also known as a Client).
	/// </summary>
	/// <remarks>
	/// Runs on the master/client.
	/// </remarks>
	public partial class ModbusMaster : IDisposable
	{
		#region Public events

		/// <summary>
		/// Indicates the state of the port has changed.
		/// </summary>
		/// <remarks>
		/// Occurs when any of <see cref="TimeoutMillisecs"/> or 
		/// <see cref="Mode"/> have been changed.
		/// </remarks>
		public event EventHandler SettingsChanged;

		/// <summary>
		/// Occurs when a slave replies with a Modbus error.
		/// </summary>
		public event EventHandler<ErrorReplyEventArgs> ErrorReply;

		/// <summary>
		/// Occurs when master gets no answer from slave (timeout waiting). 
		/// </summary>
		public event EventHandler<NoReplyEventArgs> NoReply;

		/// <summary>
		/// Occurs when master got data from slave's holding register.
		/// </summary>
		/// <remarks>
		/// MODBUS function 3, read registers. 
		/// Also occurs as a consequence of <see cref="ModbusMaster.ReadHoldingRegister"/> 
		/// if it has no error in reply and stops on first reply.
		/// </remarks>
		public event EventHandler<ReadWriteEventArgs> GotHoldingRegister;

		/// <summary>
		/// Occurs when master acknowledged the writing of data through writeRegister in
		/// slave's holding registers.
		/// </summary>
		/// <remarks>
		/// MODBUS function 6, write register. 
		/// Indicates that data sent by means of <see cref="ModbusMaster.WriteHoldingRegister"/> was also received by slave.
		/// </remarks>
		public event EventHandler<ReadWriteEventArgs> WroteHoldingRegister;

		/// <summary>
		/// Occurs when master got data from slave's input registers.
		/// </summary>
		/// <remarks>
		/// MODBUS function 4, read input registers. 
		/// Indicates that data was gathered from input registers, which are read-only registers
		/// in the slaves.
		/// </remarks>
		public event EventHandler<ReadWriteEventArgs> GotInputRegister;

		/// <summary>
		/// Occurs when master got data from slave's holding registers.
		/// </summary>
		/// <remarks>
		/// MODBUS function 3, read registers. 
		/// Also occurs as  a consequence of <see cref="ModbusMaster.ReadHoldingRegisters(bool, byte, ushort, ushort)"/> 
		/// if it has no error in reply and stops on first reply.
		/// </remarks>
		public event EventHandler<ReadWriteMultiEventArgs> GotHoldingRegisters;

		/// <summary>
		/// Occurs when master acknowledged the writing of data through
		/// writeRegisters in slave's holding registers.
		/// </summary>
		/// <remarks>
		/// MODBUS function 16, write register. 
		/// Indicates that data sent by means of <see cref="ModbusMaster.WriteHoldingRegisters"/> was also received by slave.
		/// </remarks>
		public event EventHandler<ReadWriteMultiEventArgs> WroteHoldingRegisters;

		/// <summary>
		/// Occurs when master got data from slave's input registers.
		/// </summary>
		/// <remarks>
		/// MODBUS function 4, read input registers. 
		/// Indicates that data was gathered from input registers, which are read-only registers
		/// in the slaves.
		/// </remarks>
		public event EventHandler<ReadWriteMultiEventArgs> GotInputRegisters;

		/// <summary>
		/// Occurs when master got files from slave.
		/// </summary>
		/// <remarks>
		/// MODBUS function 20, read file record.
		/// Also occurs as a consequence of 
		/// <see cref="ModbusMaster.ReadFile(bool, byte, FileRecord[])"/> if it 
		/// has no error in reply and stops on first reply.
		/// </remarks>
		public event EventHandler<FileRecordEventArgs> GotFileRecords;

		/// <summary>
		/// Occurs when master acknowledged the writing of data through in file.
		/// </summary>
		/// <remarks>
		/// MODBUS function 21, write file record. 
		/// Indicates that data sent by means of 
		/// <see cref="ModbusMaster.WriteFile(bool, byte, FileRecord[])"/> was also received by slave.
		/// </remarks>
		public event EventHandler<FileRecordEventArgs> WroteFileRecords;

		/// <summary>
		/// Occurs when records of the file that have been written has different values than
		/// those that have been read (verify failed).
		/// </summary>
		public event EventHandler<FileWriteErrorEventArgs> FileWriteError;

		/// <summary>
		/// Occurs when master got data from slave's discrete inputs.
		/// </summary>
		/// <remarks>
		/// MODBUS function 2, read digital inputs.
		/// Indicates that data was gathered from input registers, which are 1 bit registers
		/// in the slaves.
		/// </remarks>
		public event EventHandler<MultiDiscreteEventArgs> GotDiscreteInputs;

		/// <summary>
		/// Occurs when master got data from slave's coils (digital outputs).
		/// </summary>
		/// <remarks>
		/// MODBUS function 1, read digital outputs.
		/// </remarks>
		public event EventHandler<MultiDiscreteEventArgs> GotCoils;

		/// <summary>
		/// Occurs when master acknowledged the writing of data on a digital slave's coil.
		/// </summary>
		/// <remarks>
		/// MODBUS function 5, write single coil (digital output). 
		/// Indicates that data sent by means of <see cref="ModbusMaster.WriteCoil"/> was also received by slave.
		/// </remarks>
		public event EventHandler<SingleDiscreteEventArgs> WroteCoil;

		/// <summary>
		/// Occurs when master acknowledged the writing of several coils of a slave.
		/// </summary>
		/// <remarks>
		/// MODBUS function 15, write multiple coils (digital outputs). 
		/// Indicates that data sent by means of <see cref="ModbusMaster.WriteCoils"/> was also received by slave.
		/// </remarks>
		public event EventHandler<MultiDiscreteEventArgs> WroteCoils;

		/// <summary>
		/// Occurs when master gets ID answer from slave.
		/// </summary>
		/// <remarks>
		/// MODBUS function 17.
		/// Also occurs as a consequence of <see cref="ModbusMaster.ReportSlaveID"/> 
		/// if it has no error in reply and stops on first reply.
		/// </remarks>
		public event EventHandler<SlaveIDEventArgs> GotSlaveID;

		#endregion

		/// <summary>
		/// Writes a message to the logger together with the caller's location.
		/// </summary>
		/// <param name="logLevel">level of the message</param>
		/// <param name="message">text of the message</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Log(LogLevel logLevel, string message)
		{
			if (this.logger is null)
				return;

			var stackFrame = new System.Diagnostics.StackFrame(1, true);

			logger.Log(logLevel, "{0} {1}({2}): {3}", stackFrame.GetFileName(), stackFrame.GetMethod().Name, stackFrame.GetFileLineNumber(), message);
		}

		#region Constructors

		private readonly ILoggingService logger;

		/// <summary>
		/// Initializes a Master that runs on the specified port in RTU mode.
		/// </summary>
		/// <exception cref="System.IO.IOException" />
		/// <exception cref="System.UnauthorizedAccessException" />
		/// <exception cref="System.ArgumentNullException" />
		/// <exception cref="System.ArgumentOutOfRangeException" />
		/// <exception cref="System.ArgumentException" />
		/// <exception cref="System.InvalidOperationException" />
		/// <param name="port">the serial port (must be opened)</param>
		public ModbusMaster(SerialPort port, ILogger loggerFactory = null)
		{
			if ( loggerFactory is object )
				logger = loggerFactory.CreateLogger();

			this.serialPort = port;
			Mode = Mode.RTU;
			Log(LogLevel.Debug, "ModBus master created on port " + port.PortName);
		}

		/// <summary>
		/// Deallocates resources of  master and closes serial port
		/// </summary>
		~ModbusMaster() { Dispose(false); }
		#endregion

		#region Public properties
		/// <summary>
		/// State of the master.
		/// </summary>
		/// <remarks>
		/// Use this property to know if the master is busy with communication or working in idle mode.
		/// Communications can be a lenghty process, this allows you to check if not busy before
		/// asking another process to avoid getting an <see cref="System.InvalidOperationException" />.
		/// </remarks>
		public bool IsBusy
		{
			get { return listenThread != null && listenThread.IsAlive; }
		}

		/// <summary>
		/// Gets the serial port used by the <see cref="ModbusMaster"/>.
		/// </summary>
		/// <remarks>
		/// This will be the port on which the <see cref="ModbusMaster"/> talks to the slave(s).
		/// Be sure to assign a port before to trying to do anything (maybe assigned in constructor).
		/// </remarks>
		public SerialPort RS232Port { get => serialPort; }

		/// <summary>
		/// Enables / Disables master to answer to request (initial status is disabled).
		/// </summary>
		public bool Enabled { get; set; }

		/// <summary>
		/// Sets the mode of the slave (the <see cref="ModbusMaster"/> talking to it).
		/// </summary>

		public Mode Mode
		{
			get
			{
				if (unitOfDataBuilder is null)
					throw new InvalidOperationException("");

				return Mode.RTU;
			}

			set
			{
				unitOfDataBuilder = value == Mode.RTU ? new ModRTU(logger) : null;

				if (unitOfDataBuilder is null)
				{
					Log(LogLevel.Error, "Master mode " + value + " is not supported by this library.");
					throw new ArgumentException("This mode is not supported by this library.", "Mode");
				}
				else
				{
					SettingsChanged?.Invoke(this, EventArgs.Empty);
					Log(LogLevel.Debug, "Master mode set to " + value);
				}
			}
		}

		/// <summary>
		/// Gets or sets the amount of time, in milliseconds, in which the <see cref="ModbusMaster"/> instance
		/// expects a response from the slave.  If the amount of time elapses, the 
		/// <see cref="NoReply"/> event is fired.
		/// </summary>
		public long TimeoutMillisecs
		{
			get => timeOut;

			set
			{
				if (value >= 10 && value <= 3000000)
				{
					timeOut = value;
					SettingsChanged?.Invoke(this, EventArgs.Empty);
					Log(LogLevel.Debug, "Timeout set to " + value);
				}
				else
				{
					Log(LogLevel.Error, "Timeout " + value + " msecs not allowed, must be from 10 up to 3000000");
					throw new ArgumentOutOfRangeException("Timeout value not allowed");
				}
			}
		}

		#endregion

		#region Private data and property zilla

		private long timeOut;
		private Thread listenThread;
		private SerialPort serialPort;
		private DateTime deadline;
		private byte[] bufferRx;
		private byte slaveAddress;
		private byte[] bufferTx;
		private ModbusTransport unitOfDataBuilder;
		private ModbusRequest masterRequest;
		#endregion
	}

	#region Event classes

	/// <summary>
	/// Arguments given by the <see cref="ModbusMaster.GotHoldingRegisters"/>, 
	/// <see cref="ModbusMaster.WroteHoldingRegisters"/> 
	/// and <see cref="ModbusMaster.GotInputRegisters"/> events. 
	/// </summary>
	public class ReadWriteMultiEventArgs : EventArgs
	{
		#region Private data

		private readonly byte remoteAddress;
		private readonly ushort regAddress;
		private readonly ushort[] regValues;
		#endregion

		public ReadWriteMultiEventArgs(byte slaveAddress, ushort regAddress, ushort[] regValues)
		{
			remoteAddress = slaveAddress;
			this.regAddress = regAddress;
			this.regValues = regValues;
		}

		#region Public properties

		/// <summary>
		/// Slave address who sent a reply.
		/// </summary>
		public byte SlaveAddress
		{
			get { return remoteAddress; }
		}

		/// <summary>
		/// Register's initial address.
		/// </summary>
		public ushort RegAddress
		{
			get { return regAddress; }
		}

		/// <summary>
		/// Registers contents/values.
		/// </summary>
		public ushort[] RegValues
		{
			get { return regValues; }
		}
		#endregion
	}

	/// <summary>
	/// Arguments given by the <see cref="ModbusMaster.GotHoldingRegister"/>, 
	/// <see cref="ModbusMaster.WroteHoldingRegister"/> 
	/// and <see cref="ModbusMaster.GotInputRegister"/> events. 
	/// </summary>
	public class ReadWriteEventArgs : EventArgs
	{
		#region Private data

		private readonly byte remoteAddress;
		private readonly ushort regAddress;
		private readonly ushort regValue;
		#endregion

		public ReadWriteEventArgs(byte slaveAddress, ushort regAddress, ushort regValue)
		{
			remoteAddress = slaveAddress;
			this.regAddress = regAddress;
			this.regValue = regValue;
		}

		#region Public properties

		/// <summary>
		/// Slave address who sent a reply.
		/// </summary>
		public byte SlaveAddress
		{
			get { return remoteAddress; }
		}

		/// <summary>
		/// Register's address.
		/// </summary>
		public ushort RegAddress
		{
			get { return regAddress; }
		}

		/// <summary>
		/// Contents/value of a register.
		/// </summary>
		public ushort RegValue
		{
			get { return regValue; }
		}
		#endregion
	}

	/// <summary>
	/// Arguments given when a message from a slave has been received.
	/// </summary>
	public class GotMessageEventArgs : EventArgs
	{
		#region Private data

		private readonly byte remoteAddress;
		private readonly byte[] theMessage;
		#endregion

		public GotMessageEventArgs(byte slaveAddress, byte[] message)
		{
			remoteAddress = slaveAddress;
			theMessage = message;
		}

		#region Public properties

		/// <summary>
		/// Slave address who sent a reply.
		/// </summary>
		public byte SlaveAddress
		{
			get { return remoteAddress; }
		}

		/// <summary>
		/// Slave address' reply to master request.
		/// </summary>
		public byte[] MessageBody
		{
			get { return theMessage; }
		}
		#endregion
	}

	/// <summary>
	/// A Modbus error in a slave's (or device) reply has occured. 
	/// </summary>
	/// <remarks>
	/// Indicates all error replies from slave and replies in which errors were detected
	/// by the <see cref="ModbusMaster"/>.   
	/// </remarks>
	public class ErrorReplyEventArgs : EventArgs
	{
		#region Private data

		private readonly byte remoteAddress;
		private readonly string errorMsg;
		private readonly byte[] requestSent;
		private readonly byte[] replyReceived;
		#endregion

		public ErrorReplyEventArgs(byte slaveAddress, string errorMessage, byte[] sent, byte[] reply)
		{
			remoteAddress = slaveAddress;
			errorMsg = errorMessage;
			requestSent = sent;
			replyReceived = reply;
		}

		#region Public properties
		/// <summary>
		/// Slave address who sent a reply.
		/// </summary>
		public byte SlaveAddress
		{
			get { return remoteAddress; }
		}

		/// <summary>
		/// Error message in the slave's reply or error message that 
		/// was detected by the master.
		/// </summary>
		/// <remarks>
		/// This error can be local and reply by slave having no error by itself.
		/// Like crc error or unexpected errors.
		/// </remarks>
		public string ErrorMessage
		{
			get { return errorMsg; }
		}

		/// <summary>
		/// Raw message sent by master.
		/// </summary>
		public byte[] SentData
		{
			get { return requestSent; }
		}

		/// <summary>
		/// Raw reply from slave.
		/// </summary>
		public byte[] ReplyData
		{
			get { return replyReceived; }
		}
		#endregion
	}

	/// <summary>
	/// No slave answered (timeout occured). 
	/// </summary>
	/// <remarks>
	/// A timeout occured after waiting for a slave reply. </remarks>
	public class NoReplyEventArgs : EventArgs
	{
		#region Private data

		private readonly byte remoteAddress;
		private readonly byte[] requestSent;
		#endregion

		public NoReplyEventArgs(byte slaveAddress, byte[] sent)
		{
			remoteAddress = slaveAddress;
			requestSent = sent;
		}

		#region Public properties

		/// <summary>
		/// Slave address who should have sent a reply.
		/// </summary>
		public byte SlaveAddress
		{
			get { return remoteAddress; }
		}

		/// <summary>
		/// Message sent by master.
		/// </summary>
		public byte[] SentData
		{
			get { return requestSent; }
		}
		#endregion
	}

	/// <summary>
	/// Arguments given by the GotFileRecords and WroteFileRecords events. 
	/// </summary>
	public class FileRecordEventArgs : EventArgs
	{
		#region Private data

		private readonly byte remoteAddress;
		private readonly ushort fileNumber;
		private readonly ushort firstRecord;
		private readonly ushort[] recordValues;
		#endregion

		public FileRecordEventArgs(byte slaveAddress, ushort fileNumber, ushort firstRecord, ushort[] values)
		{
			remoteAddress = slaveAddress;
			this.fileNumber = fileNumber;
			this.firstRecord = firstRecord;
			recordValues = values;
		}

		#region Public properties

		/// <summary>
		/// Slave address who sent a reply.
		/// </summary>
		public byte SlaveAddress
		{
			get { return remoteAddress; }
		}

		/// <summary>
		/// Number of the file.
		/// </summary>
		public ushort Filenumber
		{
			get { return fileNumber; }
		}


		/// <summary>
		/// Address of the first record read/written from the file.
		/// </summary>
		public ushort FirstRecord
		{
			get { return firstRecord; }
		}


		/// <summary>
		/// Content of the file at the indicated record number/address.
		/// </summary>
		public ushort[] Values
		{
			get { return recordValues; }
		}
		#endregion
	}

	/// <summary>
	/// Informs about file records that were not written correctly. 
	/// </summary>
	public class FileWriteErrorEventArgs : EventArgs
	{
		#region Private data

		private readonly byte remoteAddress;
		private readonly byte[] requestSent;
		private readonly byte[] replyReceived;
		private readonly int index;
		#endregion

		public FileWriteErrorEventArgs(byte slaveAddress, byte[] sent, byte[] received, int errorIndex)
		{
			remoteAddress = slaveAddress;
			requestSent = sent;
			replyReceived = received;
			index = errorIndex;
		}

		#region Public properties

		/// <summary>
		/// Slave address who sent a reply.
		/// </summary>
		public byte SlaveAddress
		{
			get { return remoteAddress; }
		}

		/// <summary>
		/// Full request sent by master.
		/// </summary>
		public byte[] Sent
		{
			get { return requestSent; }
		}

		/// <summary>
		/// Full reply form slave with error.
		/// </summary>
		public byte[] Received
		{
			get { return replyReceived; }
		}


		/// <summary>
		/// Indicates the index of the first record that was not written correctly. 
		/// </summary>
		public int ErrorIndex
		{
			get { return index; }
		}
		#endregion
	}

	/// <summary>
	/// Information for discrete (bit) inputs and coils events. 
	/// </summary>
	public class MultiDiscreteEventArgs : EventArgs
	{
		#region Private data

		private readonly byte remoteAddress;
		private readonly ushort regAddress;
		private readonly System.Collections.BitArray regValues;
		#endregion

		public MultiDiscreteEventArgs(byte slaveAddress, ushort regAddress, System.Collections.BitArray regValues)
		{
			remoteAddress = slaveAddress;
			this.regAddress = regAddress;
			this.regValues = regValues;
		}

		#region Public properties

		/// <summary>
		/// Slave address who sent a reply.
		/// </summary>
		public byte SlaveAddress
		{
			get { return remoteAddress; }
		}

		/// <summary>
		/// Register's initial address.
		/// </summary>
		public ushort RegisterAddress
		{
			get { return regAddress; }
		}

		/// <summary>
		/// Registers contents/values.
		/// </summary>
		public System.Collections.BitArray RegisterValues
		{
			get { return regValues; }
		}
		#endregion
	}

	/// <summary>
	/// Information for single discrete (bit) output (coil) event. (0 = off, 1 = on)
	/// </summary>
	public class SingleDiscreteEventArgs : EventArgs
	{
		#region Private data

		private readonly byte remoteAddress;
		private readonly ushort regAddress;
		private readonly bool regValue;
		#endregion

		public SingleDiscreteEventArgs(byte slaveAddress, ushort regAddress, bool regValue)
		{
			remoteAddress = slaveAddress;
			this.regAddress = regAddress;
			this.regValue = regValue;
		}

		#region Public properties

		/// <summary>
		/// Slave address who sent a reply.
		/// </summary>
		public byte SlaveAddress
		{
			get { return remoteAddress; }
		}

		/// <summary>
		/// Register's address.
		/// </summary>
		public ushort RegisterAddress
		{
			get { return regAddress; }
		}

		/// <summary>
		/// Contents/value of a register. (0 = off, 1 = on).
		/// </summary>
		public bool RegisterValue
		{
			get { return regValue; }
		}
		#endregion
	}

	/// <summary>
	/// Information for slave's ID (message description). 
	/// </summary>
	public class SlaveIDEventArgs : EventArgs
	{
		#region Private data

		private readonly byte remoteAddress;
		private readonly byte[] messageBody;
		#endregion

		public SlaveIDEventArgs(byte slaveAddress, byte[] messageBody)
		{
			remoteAddress = slaveAddress;
			this.messageBody = messageBody;
		}

		#region Public properties

		/// <summary>
		/// Slave address who sent a reply.
		/// </summary>
		public byte SlaveAddress
		{
			get { return remoteAddress; }
		}

		/// <summary>
		/// ID bytes' description. (manufacture, model, version etc.)
		/// </summary>
		public byte[] MessageBody
		{
			get { return messageBody; }
		}
		#endregion
	}
	#endregion
}
