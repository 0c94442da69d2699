namespace Selronex.Toolkit.Plf.MessageParser
{
    using System;
    using System.Collections.Generic;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.DeviceInfo;

    /// <summary>
    /// A parameter value sent by a device, decoded by the parameter's SNVT from the device description.
    /// Bytes: parameter id with offset (2), priority level (1), timestamp in seconds since 1970 UTC (4),
    /// then the raw value: as many bytes as the size of the SNVT part of the parameter's unit, signed or not by its data type.
    /// </summary>
    public class ParameterMessage
    {
        /// <summary>The length of the header before the value.</summary>
        public const int HeaderLength = 7;

        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Decodes a parameter message.
        /// </summary>
        /// <param name="baseParamId">The parameter offset of the device that sent it.</param>
        /// <param name="deviceType">The generation of the device that sent it.</param>
        /// <param name="rawData">The bytes of the message.</param>
        /// <param name="loggingService">The logging service.</param>
        public ParameterMessage(int baseParamId, int deviceType, byte[] rawData, ILoggingService loggingService)
        {
            this.RawData = rawData;
            this.DeviceType = deviceType;
            this.ParameterIdWithOffset = WireFormat.ReadUInt16(rawData, 0);
            this.ParameterIdNoOffset = this.ParameterIdWithOffset - baseParamId;
            this.PriorityLevel = rawData[2];
            uint seconds = (uint)WireFormat.ReadUnsigned(rawData, 3, 4);
            this.Timestamp = seconds == 0 ? DateTime.Now : Epoch.AddSeconds(seconds).ToLocalTime();
            this.Fields = new List<MessageField>();

            ParameterDetail detail = Descriptions.Find(deviceType)?.ParameterDetails?[this.ParameterIdNoOffset];
            this.Snvt = detail == null ? -1 : detail.Snvt;
            string name = detail == null ? "Parameter " + this.ParameterIdNoOffset : detail.Name;
            int valueLength = rawData.Length - HeaderLength;
            SnvtParts parts = this.Snvt < 0 ? null : Descriptions.FindSnvt(this.Snvt)?.Parts;
            SnvtPart part = parts?[detail.UnitId] ?? parts?[0];
            if (part == null)
            {
                // Without a description of its SNVT, the value is the unscaled unsigned number.
                loggingService?.DebugFormatted("Parameter {0} of generation {1} has no SNVT description", this.ParameterIdNoOffset, deviceType);
                this.Fields.Add(new MessageField(name, valueLength > 0 ? (double)WireFormat.ReadUnsigned(rawData, HeaderLength, Math.Min(valueLength, 8)) : 0.0, string.Empty));
                return;
            }

            int size = part.Size > 0 ? part.Size : valueLength;
            this.Fields.Add(new MessageField(name, Decode(part, rawData, HeaderLength, size), part.Units));
        }

        /// <summary>Gets the bytes the message was decoded from.</summary>
        public byte[] RawData { get; }

        /// <summary>Gets the generation of the device that sent it.</summary>
        public int DeviceType { get; }

        /// <summary>Gets the parameter id as sent, with the device's offset.</summary>
        public int ParameterIdWithOffset { get; }

        /// <summary>Gets the parameter id of the device description.</summary>
        public int ParameterIdNoOffset { get; }

        /// <summary>Gets the SNVT of the parameter, or -1 when the description has none.</summary>
        public int Snvt { get; }

        /// <summary>Gets the alert priority of the value (0 for none).</summary>
        public int PriorityLevel { get; }

        /// <summary>Gets the time of the value.</summary>
        public DateTime Timestamp { get; }

        /// <summary>Gets the decoded values; the first is the parameter's value.</summary>
        public List<MessageField> Fields { get; }

        /// <summary>
        /// Decodes a value by a SNVT part: the raw number (signed when the data type is), times the
        /// resolution and the multiplier, plus the offset.
        /// </summary>
        public static double Decode(SnvtPart part, byte[] data, int offset, int size)
        {
            string dataType = (part.DataType ?? string.Empty).Trim().ToLowerInvariant();
            double raw;
            if (dataType.Contains("float") && size == 4)
            {
                byte[] bytes = new byte[4];
                Array.Copy(data, offset, bytes, 0, 4);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(bytes);
                }

                raw = BitConverter.ToSingle(bytes, 0);
            }
            else if (IsSigned(dataType))
            {
                raw = WireFormat.ReadSigned(data, offset, size);
            }
            else
            {
                raw = WireFormat.ReadUnsigned(data, offset, size);
            }

            double resolution = part.Resolution == 0 ? 1 : WireFormat.Exact(part.Resolution);
            double multiplier = part.Multiplier == 0 ? 1 : WireFormat.Exact(part.Multiplier);
            return (raw * resolution * multiplier) + WireFormat.Exact(part.Offset);
        }

        /// <summary>Gets whether a SNVT data type is a signed number ("s16", "signed", "int"...).</summary>
        public static bool IsSigned(string dataType)
        {
            dataType = (dataType ?? string.Empty).Trim().ToLowerInvariant();
            if (dataType.StartsWith("u", StringComparison.Ordinal) || dataType.Contains("unsigned"))
            {
                return false;
            }

            return dataType.StartsWith("s", StringComparison.Ordinal) || dataType.StartsWith("int", StringComparison.Ordinal) || dataType.Contains("signed");
        }
    }
}
