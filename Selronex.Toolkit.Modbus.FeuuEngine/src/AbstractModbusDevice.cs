namespace Selronex.Toolkit.Modbus.FeuuEngine
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO.Ports;
    using System.Text.RegularExpressions;
    using Common;
    using Modbus;
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// Base class for every device. It defines the identification and run-state contract and the
    /// comms states, and raises the progress and pass/fail events.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "large protocol class justifies this.")]
    public abstract partial class AbstractModbusDevice
    {
        #region Constants

        /// <summary>
        /// Retry limits: up to 1000 poll retries, but only 3 for run commands.
        /// </summary>
        protected const int MAX_RETRIES = 1000;
        protected const int MAX_RUN_RETRIES = 3;
        /// <summary>
        /// Default poll period. Subclasses declare their own private POLL_TIME_SECONDS, which does
        /// not override this one.
        /// </summary>
        protected const double pollSeconds = 3.0;

        #endregion

        #region Communciations states

        protected enum ReplyState
        {
            Waiting,
            OK,
            None,
            Error
        }

        /// <summary>
        /// States run in Query and Wait pairs: each query sends a request and the matching Wait
        /// state holds until replyState leaves Waiting. Entries spelled with "Ouery" must be
        /// referenced exactly as written.
        /// </summary>
        protected enum States
        {
            QueryRunState,
            WaitRunState,
            OueryBootLoader,
            WaitOueryBootLoader,
            QueryId,
            WaitQueryId,
            QueryModule,
            WaitQueryModule,
            OueryProcessorBoard,
            WaitOueryProcessorBoard,
            QueryMode,
            WaitQueryMode,
            SendStopCommand,
            WaitStopCommand,
            FlashStart,
            FlashUpload,
            FlashFinish,
            ConfigUpdate
        }
        #endregion Communcation states

        #region private variables

        private readonly ILoggingService _log;

        private bool myIsValid;
        private bool myAreCommsAlive;
        private bool myIsInternal;
        private States myDeviceState;
        /// <summary>
        /// myState drives IsBusy; myDeviceState is a separate field.
        /// </summary>
        protected States myState;
        protected int mySubState;
        protected int pollRetries;
        protected int runRetries;
        protected ReplyState replyState;
        protected ModbusMaster myModbus;
        protected string softwareCode;
        protected string bootLoaderCode;
        protected string processorBoardCode;
        protected string moduleCode;
        protected int deviceModeStatus;
        protected bool isRunning;
        protected bool isExclusive;
        protected DateTime lastPoll;
        private SoftwareFileInfo myFileInfo;
        protected byte[] fileProgram;
        protected int commsLossSeconds;
        protected DateTime lastIncoming;
        protected bool raisedLostComms;
        protected int recordLength;
        protected string fileTypeIdString;
        protected string additionalFileTypeIdString;

        #endregion

        #region Events
        /// <summary>
        /// Fires when communications are stopped.
        /// </summary>
        public event EventHandler Cancelled;

        /// <summary>
        /// Fires when identification of the device has completed.
        /// </summary>
        public event EventHandler<PassFailEventArgs> IdentificationCompleted;

        /// <summary>
        /// Fires when Commms have got drive mode status.
        /// </summary>
        public event EventHandler<PassFailEventArgs> DeviceModeAcquired;
        /// <summary>
        /// Fires when the pump has been stopped.
        /// </summary>
        public event EventHandler<PassFailEventArgs> PumpStopped;
        /// <summary>
        /// Fires when the pump has been started.
        /// </summary>
        public event EventHandler<PassFailEventArgs> PumpStarted;

        /// <summary>
        /// Fires when Flashing is completed.
        /// </summary>
        public event EventHandler<PassFailEventArgs> FlashCompleted;

        /// <summary>
        /// Fires when Flash Initialisation is about to start.
        /// </summary>
        public event EventHandler<PassFailEventArgs> FlashInitStart;

        /// <summary>
        /// Fires periodically during the flash progress.
        /// </summary>
        public event EventHandler<ProgressEventArgs> FlashProgress;

        /// <summary>
        /// Fires when flash initialisation is complete.
        /// </summary>
        public event EventHandler<PassFailEventArgs> FlashInitComplete;

        /// <summary>
        /// Fires when the device loses communciations temporarily.
        /// </summary>
        public event EventHandler LostComms;

        /// <summary>
        /// Fires when the device re-establishes communciations.
        /// </summary>
        public event EventHandler FoundComms;

        #endregion

        /// <summary>
        /// Gets or sets ModBus master interface (used to send slave action commands).
        /// </summary>
        public ModbusMaster ModbusInterface
        {
            get { return this.myModbus; }
            set { this.myModbus = value; }
        }

        #region Interface for slave type settings

        /// <summary>
        /// Gets communications baud rate (bits /s).
        /// </summary>
        public abstract int BaudRate { get; }

        /// <summary>
        /// Gets communications parity.
        /// </summary>
        public abstract Parity Parity { get; }

        /// <summary>
        /// Gets communications data frame bit count.
        /// </summary>
        public virtual int DataBits { get { return 8; } }

        /// <summary>
        /// Gets communications stop bit count.
        /// </summary>
        public virtual StopBits StopBits { get { return System.IO.Ports.StopBits.One; } }

        /// <summary>
        /// Gets a value indicating communications hand-shaking type.
        /// </summary>
        public virtual Handshake Handshake { get { return System.IO.Ports.Handshake.None; } }

        /// <summary>
        /// Gets communications type mode (Modbus mode RTU or ASCII, as opposed to baud rate).
        /// </summary>
        public abstract Mode CommsMode { get; }

        #endregion

        #region Interface for identification

        /// <summary>
        /// Gets ModBus identification point address.
        /// </summary>
        protected abstract ushort IdRegister { get; }

        /// <summary>
        /// Gets ModBus module identification point address.
        /// </summary>
        protected abstract ushort IdModule { get; }

        /// <summary>
        /// Gets ModBus bootloader identification point address.
        /// </summary>
        protected abstract ushort IdBootLoader { get; }

        /// <summary>
        /// Gets ModBus processor board identification point address.
        /// </summary>
        protected abstract ushort IdProcessorBoard { get; }

        /// <summary>
        /// Gets ModBus identification string length (bytes).
        /// </summary>
        protected abstract ushort IdLength { get; }

        /// <summary>
        /// Gets ModBus run state register address.
        /// </summary>
        protected abstract ushort RunStateRegister { get; }

        /// <summary>
        /// Gets ModBus run control register address.
        /// </summary>
        protected abstract ushort RunControlRegister { get; }

        /// <summary>
        /// Gets ModBus run state register count.
        /// </summary>
        protected abstract ushort RunStateCount { get; }

        /// <summary>
        /// Gets valid software code regular expression.
        /// </summary>
        public abstract Regex ValidSoftwareCodes { get; }

        /// <summary>
        /// Gets or sets software code being used by the hardware.
        /// </summary>
        public string SoftwareCode
        {
            get { return this.softwareCode; }
            set { this.softwareCode = value; }
        }

        /// <summary>
        /// Gets bootloader code, actuallly being used by the hardware.
        /// </summary>
        public string BootLoaderCode
        {
            get { return this.bootLoaderCode; }
        }

        /// <summary>
        /// Gets processor code actuallly being used by the hardware.
        /// </summary>
        public string ProcessorBoardCode
        {
            get { return this.processorBoardCode; }
        }

        /// <summary>
        /// Gets module code actuallly being used by the hardware.
        /// </summary>
        public string ModuleCode
        {
            get { return this.moduleCode; }
        }

        #endregion

        #region Interface for Comms purposes

        #region basic properties

        /// <summary>
        /// Gets a value indicating whether this 'object' oversees a device that is 'currently' busy polling (more useful).
        /// </summary>
        public bool IsBusy
        {
            // Busy means any state except the idle query-issuing states and ConfigUpdate. Every
            // Wait, stop, flash and run-state state counts as busy, and so does QueryMode.
            get { return ((this.myState != States.ConfigUpdate) &&
                          (this.myState != States.OueryBootLoader) &&
                          (this.myState != States.QueryId) &&
                          (this.myState != States.QueryModule) &&
                          (this.myState != States.OueryProcessorBoard)); }
        }

        /// <summary>
        /// Gets or sets ModBus slave address.
        /// </summary>
        public abstract byte SlaveAddress { get; set; }

        /// <summary>
        /// Gets the display name of the device.
        /// </summary>
        public abstract string Name { get; }
		
		/// <summary>
        /// Gets or sets number of seconds before loss of comms is detected.
        /// </summary>
        public int CommsLossSeconds
        {
            get { return this.commsLossSeconds; }

            // Zero and negative values both store 0.
            set
            {
                if (value > 0)
                {
                    commsLossSeconds = value;
                }
                else
                {
                    commsLossSeconds = 0;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the port's baud rate and parity
        /// match those required by this device.
        /// </summary>
        public bool IsPortSuitable
        {
            get
            {
                // A null interface is reported unsuitable instead of throwing. The result is
                // cached in myIsValid on every read.
                if (this.myModbus == null)
                {
                    this.myIsValid = false;
                }
                else if ((this.myModbus.BaudRate == this.BaudRate) && (this.myModbus.Parity == this.Parity))
                {
                    this.myIsValid = true;
                }
                else
                {
                    this.myIsValid = false;
                }

                return this.myIsValid;
            }
        }

        /// <summary>
        /// Gets a value indicating whether communications to the module are alive.
        /// </summary>
        public bool AreCommsAlive
        {
            get
            {
                return this.myAreCommsAlive;
            }
        }

        /// <summary>
        /// Gets a value indicating whether gets a value indicating whether this device has accepted a run command.
        /// </summary>
        public bool IsRunning
        {
            get { return this.isRunning; }
        }

        /// <summary>
        /// Gets a value indicating whether this device is used exclusively.
        /// </summary>
        public virtual bool IsExclusive 
        {
            get { return this.isExclusive; }
        }

        /// <summary>
        /// Gets or sets drive mode.
        /// </summary>
        public virtual string GetMode { get; set; }

        /// <summary>
        /// Gets or sets drive mode value as an integer.
        /// </summary>
        public virtual int GetModeInt { get; set; }

        #endregion

        #region verbose properties.

        /// <summary>
        /// Gets or sets the file name of the .mot file to burn to the device.
        /// </summary>
        public string FileName
        {
            // Goes through FileInfo, which has no default here. It throws NullReferenceException
            // until FileInfo is assigned.
            get { return this.FileInfo.Path; }
            set { this.FileInfo.Path = value; }
        }

        /// <summary>
        /// Gets the data (bytes) read from the .mot file specified.
        /// </summary>
        public byte[] FileData
        {
            get { return this.fileProgram; }
            protected set { this.fileProgram = value; }
        }

        /// <summary>
        /// Gets or sets the .mot file type identifier.
        /// </summary>
        protected Guid FileTypeID { get; set; }

        /// <summary>
        /// Gets or sets the .mot file type.
        /// </summary>
        protected ushort FileType { get; set; }

        /// <summary>
        /// Gets or sets the .mot file module code.
        /// </summary>
        protected string FileModule { get; set; }

        /// <summary>
        /// Gets or sets the .mot file software code.
        /// </summary>
        protected string FileSoftware { get; set; }

        /// <summary>
        /// Flags set by subclasses while they switch the device into flash or config mode.
        /// </summary>
        protected bool LockForMoveToFlashMode
        {
            get; set;
        }

        protected bool LockForMoveToConfigMode
        {
            get; set;
        }

        /// <summary>
        /// Gets the maximum length of a record in the EEPROM's of this device.
        /// </summary>
        public virtual int RecordLength
        {
            get { return this.recordLength; }
            protected set { this.recordLength = value; }
        }

        /// <summary>
        /// Gets the reserved register value.
        /// </summary>
        public abstract ushort BoceReserved { get; }

        /// <summary>
        /// Gets a value indicating whether a flash upgrade is verified.
        /// </summary>
        public abstract bool VerifyFlashUpgrade
        {
            get;
        }

        /// <summary>
        /// Sets the maximum record length flag.
        /// </summary>
        public abstract bool RecordLengthMax
        {
            set;
        }

        public string FileTypeIdString
        {
            get
            {
                return this.fileTypeIdString;
            }
        }

        public string AdditionalFileTypeIdString
        {
            get
            {
                return this.additionalFileTypeIdString;
            }
        }

        /// <summary>
        /// Gets or sets the software file information.
        /// </summary>
        public SoftwareFileInfo FileInfo
        {
            get
            {
                return this.myFileInfo;
            }

            set
            {
                this.myFileInfo = value;
            }
        }

        #endregion Verbose properties

        #endregion

        #region Abstract Flash communcications

        /// <summary>
        /// Callbacks from ModbusMaster for file-record reads and writes, register writes and write
        /// errors. Each subclass drives its flash state machine from these.
        /// </summary>
        protected abstract void HandleGotFileRecords(object sender, FileRecordEventArgs e);

        protected abstract void HandleWroteFileRecords(object sender, FileRecordEventArgs e);

        protected abstract void HandleWroteHoldingRegister(object sender, ReadWriteEventArgs e);

        protected abstract void HandleWroteHoldingRegisters(object sender, ReadWriteMultiEventArgs e);

        protected abstract void HandleFileWriteError(object sender, FileWriteErrorEventArgs e);

        /// <summary>
        /// Called for the FlashStart, FlashUpload and FlashFinish states in that order.
        /// </summary>
        protected abstract void State_FlashStart();

        protected abstract void State_FlashUpload();

        protected abstract void State_FlashFinish();

        #endregion
    }
}
