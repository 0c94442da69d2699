/*
 * ConfigurationField holds one element of a configuration: its value and the byte range it
 * occupies in the configuration's data. Read decodes a value from those bytes, Write encodes the
 * current value back into them, and Parse turns text into the type that ValueType chooses. Read,
 * Write and ValueType share the same rules, so a value survives a read and write unchanged.
 * Elements narrower than their bytes are bit fields, placed by StartBit and RepresentationSize
 * through Bits.
 */
namespace Selronex.Toolkit.Plf.MessageParser
{
    using System;
    using System.Globalization;
    using Selronex.Toolkit.Plf.DeviceInfo;

    /// <summary>
    /// One element of a configuration: its value and where it lies in the configuration's bytes,
    /// as the device description's configuration element tells.
    /// </summary>
    public class ConfigurationField : MessageField
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationField"/> class.
        /// </summary>
        public ConfigurationField(ConfigurationElement element, int startByte, int size, object value)
            : base(element.Name, value, element.Units)
        {
            this.Element = element;
            this.StartByte = startByte;
            this.Size = size;
        }

        /// <summary>Gets the description of the element.</summary>
        public ConfigurationElement Element { get; }

        /// <summary>Gets the first byte of the element in the configuration's data.</summary>
        public int StartByte { get; }

        /// <summary>Gets the number of bytes of the element.</summary>
        public int Size { get; }

        /// <summary>Gets the type of the element's value.</summary>
        public Type ValueType
        {
            get
            {
                try
                {
                    Type type = this.Element.TypeOfValue;
                    // An integer element whose resolution is not 1 is scaled when read, so its
                    // value is a double; for example, resolution 0.5 gives double.
                    return type == typeof(int) && this.Element.Resolution != 1.0F ? typeof(double) : type;
                }
                catch (ArgumentException)
                {
                    // When TypeOfValue throws ArgumentException, the value is treated as a plain
                    // integer.
                    return typeof(int);
                }
            }
        }

        /// <summary>Reads the element's value from the configuration's data.</summary>
        internal static object Read(ConfigurationElement element, byte[] data, int startByte, int size)
        {
            // A temporary field is built only to reuse the ValueType rules, so Read and Write
            // agree on the type.
            Type type = new ConfigurationField(element, startByte, size, null).ValueType;
            // An element that runs past the data reads as null, and Write skips null values, so
            // those bytes stay as they were.
            if (startByte + size > data.Length)
            {
                return null;
            }

            if (type == typeof(string))
            {
                return System.Text.Encoding.ASCII.GetString(data, startByte, size).TrimEnd('\0', ' ');
            }

            // At most 8 bytes fit in the ulong, so wider elements are cut to their first 8.
            ulong raw = WireFormat.ReadUnsigned(data, startByte, Math.Min(size, 8));
            int bits = Bits(element, size);
            int startBit = Math.Max(element.StartBit, 0);
            if (bits < size * 8)
            {
                // Example: size 1, 3 bits, StartBit 2, byte 0x3C: 0x3C >> 2 is 0x0F, and masking
                // with 0b111 gives 7.
                raw = (raw >> startBit) & ((1UL << bits) - 1);
            }

            // The field is signed when the element's Min is negative; 3 bits holding 7 has its top
            // bit set, so it becomes 7 - 8 = -1. The bits < 64 check keeps the shift 1L << bits
            // within range.
            long number = IsSigned(element) && bits < 64 && (raw & (1UL << (bits - 1))) != 0 ? (long)raw - (1L << bits) : (long)raw;
            if (type == typeof(bool))
            {
                return number != 0;
            }

            if (type.IsEnum)
            {
                return Enum.ToObject(type, number);
            }

            if (type == typeof(double))
            {
                // Write divides by the same resolution, so the scaling reverses.
                return number * WireFormat.Exact(element.Resolution);
            }

            return (int)number;
        }

        /// <summary>Writes the field's value into the configuration's data.</summary>
        internal void Write(byte[] data)
        {
            object value = (object)this.Value;
            if (value == null)
            {
                return;
            }

            if (this.ValueType == typeof(string))
            {
                byte[] text = System.Text.Encoding.ASCII.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                Array.Clear(data, this.StartByte, this.Size);
                Array.Copy(text, 0, data, this.StartByte, Math.Min(text.Length, this.Size));
                return;
            }

            long number;
            if (value is bool)
            {
                number = (bool)value ? 1 : 0;
            }
            else if (value is double || value is float)
            {
                // The value is divided by the resolution and rounded; a resolution of 0 counts as
                // 1 here.
                number = (long)Math.Round(Convert.ToDouble(value, CultureInfo.InvariantCulture) / (this.Element.Resolution == 0 ? 1 : WireFormat.Exact(this.Element.Resolution)));
            }
            else
            {
                number = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }

            int size = Math.Min(this.Size, 8);
            int bits = Bits(this.Element, size);
            if (bits < size * 8)
            {
                int startBit = Math.Max(this.Element.StartBit, 0);
                ulong mask = ((1UL << bits) - 1) << startBit;
                ulong raw = WireFormat.ReadUnsigned(data, this.StartByte, size);
                // Only the element's bits change; the other bits sharing those bytes are read
                // first and kept.
                raw = (raw & ~mask) | (((ulong)number << startBit) & mask);
                WireFormat.Write(data, this.StartByte, size, (long)raw);
            }
            else
            {
                WireFormat.Write(data, this.StartByte, size, number);
            }
        }

        /// <summary>Parses a value given as text into the field's type.</summary>
        public static object Parse(Type type, string text)
        {
            if (text == null)
            {
                return null;
            }

            if (type == typeof(string))
            {
                return text;
            }

            if (type == typeof(bool))
            {
                // Only "1" or "true" (any case) give true; any other text gives false.
                return text.Trim() == "1" || string.Equals(text.Trim(), "true", StringComparison.OrdinalIgnoreCase);
            }

            if (type.IsEnum)
            {
                int number;
                // An enum accepts its number or its name in any case; an unknown name makes
                // Enum.Parse throw.
                return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? Enum.ToObject(type, number) : Enum.Parse(type, text, true);
            }

            if (type == typeof(double))
            {
                return double.Parse(text, CultureInfo.InvariantCulture);
            }

            // Bad text makes double.Parse or int.Parse throw rather than return null.
            return int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        private static int Bits(ConfigurationElement element, int size)
        {
            int bits = element.RepresentationSize;
            if (bits <= 0)
            {
                bits = 1;
            }

            // A missing or nonpositive RepresentationSize counts as 1 bit; it is capped at the
            // element's bytes, so 12 bits in 1 byte gives 8.
            return Math.Min(bits, size * 8);
        }

        private static bool IsSigned(ConfigurationElement element)
        {
            double min;
            // Min is converted to text and parsed, so a Min of any numeric type can be checked for
            // being negative.
            return element.Min != null && double.TryParse(Convert.ToString(element.Min, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out min) && min < 0;
        }
    }
}
