namespace Selronex.Toolkit.Data.Services
{
    using System;
    using Selronex.Toolkit.Plf.DeviceIdentifier;
    using SQLite;

    /// <summary>
    /// One logged parameter value; DeviceID links the row to the Devices table.
    /// </summary>
    [Table("Parameters")]
    public class ParameterTable
    {
        /// <summary>
        /// Gets or sets intenal index of parameter row.
        /// </summary>
        /// <value>Index of parameter row.</value>
        [PrimaryKey, AutoIncrement, NotNull, Column("SequenceID")]
        public int SequenceId { get; set; }

        /// <summary>
        /// Gets or sets Device identification number.
        /// </summary>
        /// <value>Device identification number.</value>
        [Column("DeviceID"), NotNull]
        public int DeviceId { get; set; }

        /// <summary>
        /// Gets or sets Parameter Number.
        /// </summary>
        /// <value>Parameter Number.</value>
        [Column("ParameterNumber"), NotNull]
        public int ParameterId { get; set; }

        /// <summary>
        /// Gets or sets parameter Log time.
        /// </summary>
        /// <value>The Log time.</value>
        [NotNull]
        public DateTime LogTime { get; set; }

        /// <summary>
        /// Gets or sets parameter value.
        /// </summary>
        /// <value>The parameter value.</value>
        [NotNull]
        public float Value { get; set; }

        /// <summary>
        /// Gets or sets the SNVT for parameter.
        /// </summary>
        /// <value>The SNVT.</value>
        [NotNull]
        public int Snvt { get; set; }

        /// <summary>
        /// Gets or sets parameter priority.
        /// </summary>
        /// <value>log priority.</value>
        [NotNull]
        public int Priority { get; set; }

        /// <summary>
        /// Gets or sets parameter trigger value.
        /// </summary>
        /// <value>The trigger value.</value>
        public float TriggerValue { get; set; }

        /// <summary>
        /// Gets or sets parameter message. Max Length:100.
        /// </summary>
        /// <value>The message.</value>
        [MaxLength(100)]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ParameterTable"/>
        /// is from internal log.
        /// </summary>
        /// <value><c>True</c> if from internal log; otherwise, <c>False</c>.</value>
        [NotNull]
        public bool FromInternalLog { get; set; }

        /// <summary>
        /// Gets or sets the log type.
        /// </summary>
        /// <value>The type of log stored.</value>
        public int LogType { get; set; }

        /// <summary>
        /// Gets or sets the log counter.
        /// </summary>
        /// <value>Parameter log event Counter.</value>
        public int LogCounter { get; set; }

        /// <summary>
        /// Gets or sets the raw hex data.
        /// </summary>
        /// <value>The raw hex data.</value>
        [MaxLength(100)]
        public string RawHexData { get; set; }

        /// <summary>
        /// Device Table
        /// </summary>
        [Table("Devices")]
        public class DeviceTable
        {
            /// <summary>
            /// Gets or sets internal row index.
            /// </summary>
            /// <value>Index of row.</value>
            [PrimaryKey, AutoIncrement, NotNull, Column("DeviceID")]
            public int DeviceId { get; set; }

            /// <summary>
            /// Gets or sets System level id number.
            /// </summary>
            /// <value>The system level id number.</value>
            public int SystemID { get; set; }

            /// <summary>
            /// Gets or sets the eStar Generation.
            /// </summary>
            /// <value>The estar generation.</value>
            public int Generation { get; set; }

            /// <summary>
            /// Gets or sets Device level id number.
            /// </summary>
            /// <value>The device level id number.</value>
            public string PumpSet { get; set; }

            /// <summary>
            /// Gets or sets base parameter number.
            /// </summary>
            /// <value>Base parameter number.</value>
            public int BaseParameterNumber { get; set; }
        }
    }
}
