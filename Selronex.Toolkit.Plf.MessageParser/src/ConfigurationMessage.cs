namespace Selronex.Toolkit.Plf.MessageParser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.DeviceInfo;

    /// <summary>
    /// A configuration of a device parameter. Bytes: parameter id with offset (2), configuration id (2),
    /// then the configuration's data, whose elements lie as the device description's configuration item tells.
    /// </summary>
    public class ConfigurationMessage : IEquatable<ConfigurationMessage>
    {
        /// <summary>The length of the header before the data.</summary>
        public const int HeaderLength = 4;

        private readonly byte[] data;

        private readonly List<MessageField> givenFields = new List<MessageField>();

        /// <summary>
        /// Builds a configuration to write: its fields come from the device description, with the
        /// values given by element name (the others zero). Fields is null when the description has no
        /// such configuration; the values are then kept as given.
        /// </summary>
        public ConfigurationMessage(int deviceType, int paramIdWithOffset, int configId, Dictionary<string, string> fieldValues, ILoggingService loggingService)
        {
            this.DeviceType = deviceType;
            this.ParameterIdWithOffset = paramIdWithOffset;
            this.ConfigurationId = configId;
            this.Item = FindItem(deviceType, -1, configId);
            this.data = new byte[DataLength(this.Item)];
            this.Fields = this.ReadFields();
            if (this.Fields != null && fieldValues != null)
            {
                foreach (ConfigurationField f in this.Fields)
                {
                    string text;
                    if (fieldValues.TryGetValue(f.Name, out text))
                    {
                        f.Value = ConfigurationField.Parse(f.ValueType, text);
                    }
                }
            }
            else if (fieldValues != null)
            {
                this.givenFields.AddRange(fieldValues.Select(v => new MessageField(v.Key, v.Value, null)));
            }
        }

        /// <summary>
        /// Decodes a configuration sent by a device.
        /// </summary>
        /// <param name="baseParamId">The parameter offset of the device that sent it.</param>
        /// <param name="deviceType">The generation of the device that sent it.</param>
        /// <param name="rawData">The bytes of the message.</param>
        /// <param name="loggingService">The logging service.</param>
        public ConfigurationMessage(int baseParamId, int deviceType, byte[] rawData, ILoggingService loggingService)
        {
            this.DeviceType = deviceType;
            this.ParameterIdWithOffset = WireFormat.ReadUInt16(rawData, 0);
            this.ConfigurationId = WireFormat.ReadUInt16(rawData, 2);
            this.Item = FindItem(deviceType, this.ParameterIdWithOffset - baseParamId, this.ConfigurationId);
            this.data = rawData.Skip(HeaderLength).ToArray();
            this.Fields = this.ReadFields();
            if (this.Fields == null)
            {
                loggingService?.DebugFormatted("Configuration {0} of parameter {1} (generation {2}) has no description", this.ConfigurationId, this.ParameterIdWithOffset, deviceType);
            }
        }

        /// <summary>Gets the generation of the device.</summary>
        public int DeviceType { get; }

        /// <summary>Gets the parameter id with the device's offset.</summary>
        public int ParameterIdWithOffset { get; }

        /// <summary>Gets the configuration id.</summary>
        public int ConfigurationId { get; }

        /// <summary>Gets the description of the configuration, or null.</summary>
        public ConfigurationItem Item { get; }

        /// <summary>Gets the fields, or null when the description has no such configuration.</summary>
        public ConfigurationFields Fields { get; }

        /// <summary>Gets the fields, or without a description the values given by element name, as given.</summary>
        public IEnumerable<MessageField> FieldsOrGivenValues => (IEnumerable<MessageField>)this.Fields ?? this.givenFields;

        /// <summary>Gets the bytes of the configuration with the current field values: header, then data.</summary>
        public byte[] RawData
        {
            get
            {
                byte[] result = new byte[HeaderLength + this.data.Length];
                WireFormat.WriteUInt16(result, 0, this.ParameterIdWithOffset);
                WireFormat.WriteUInt16(result, 2, this.ConfigurationId);
                byte[] body = (byte[])this.data.Clone();
                if (this.Fields != null)
                {
                    foreach (ConfigurationField f in this.Fields)
                    {
                        f.Write(body);
                    }
                }

                Array.Copy(body, 0, result, HeaderLength, body.Length);
                return result;
            }
        }

        /// <summary>
        /// Two configurations are equal when they are of the same parameter and id and their bytes match.
        /// </summary>
        public bool Equals(ConfigurationMessage other)
        {
            return other != null
                && other.ParameterIdWithOffset == this.ParameterIdWithOffset
                && other.ConfigurationId == this.ConfigurationId
                && other.RawData.SequenceEqual(this.RawData);
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as ConfigurationMessage);
        }

        public override int GetHashCode()
        {
            return (this.ParameterIdWithOffset * 397) ^ this.ConfigurationId;
        }

        public override string ToString()
        {
            return string.Format("{0}/{1}: {2}", this.ParameterIdWithOffset, this.ConfigurationId, this.Fields == null ? BitConverter.ToString(this.data) : string.Join(", ", this.Fields));
        }

        /// <summary>
        /// Finds the description of a configuration: the item of that configuration id, for that
        /// parameter when one is given (otherwise the first).
        /// </summary>
        public static ConfigurationItem FindItem(int deviceType, int parameterIdNoOffset, int configId)
        {
            ConfigurationItems items = Descriptions.Find(deviceType)?.ConfigurationItems;
            ConfigurationItem found = null;
            for (int i = 0; items != null && i < items.Count; i++)
            {
                ConfigurationItem item = items[i];
                if (item.ConfigurationType == configId)
                {
                    if (item.ParameterId == parameterIdNoOffset)
                    {
                        return item;
                    }

                    found = found ?? item;
                }
            }

            return found;
        }

        private static int DataLength(ConfigurationItem item)
        {
            int length = 0;
            int running = 0;
            for (int i = 0; item?.ConfigurationElements != null && i < item.ConfigurationElements.Count; i++)
            {
                ConfigurationElement element = item.ConfigurationElements[i];
                int start = element.StartByte >= 0 ? element.StartByte : running;
                running = start + SizeOf(element);
                length = Math.Max(length, running);
            }

            return length;
        }

        private static int SizeOf(ConfigurationElement element)
        {
            if (element.Size > 0)
            {
                return element.Size;
            }

            return element.RepresentationSize > 0 && element.RepresentationSize < 999 ? (element.RepresentationSize + 7) / 8 : 1;
        }

        private ConfigurationFields ReadFields()
        {
            if (this.Item?.ConfigurationElements == null)
            {
                return null;
            }

            var fields = new ConfigurationFields();
            int running = 0;
            for (int i = 0; i < this.Item.ConfigurationElements.Count; i++)
            {
                ConfigurationElement element = this.Item.ConfigurationElements[i];
                int start = element.StartByte >= 0 ? element.StartByte : running;
                int size = SizeOf(element);
                running = start + size;
                fields.Add(new ConfigurationField(element, start, size, ConfigurationField.Read(element, this.data, start, size)));
            }

            return fields;
        }
    }
}
