namespace Selronex.Toolkit.Plf.MessageParser
{
    using System;
    using System.Text;

    /// <summary>
    /// Reads and writes the big-endian numbers and short strings of PLF messages.
    /// </summary>
    public static class WireFormat
    {
        /// <summary>Reads an unsigned big-endian number of 1 to 8 bytes.</summary>
        public static ulong ReadUnsigned(byte[] data, int offset, int size)
        {
            if (offset < 0 || size < 1 || size > 8 || data == null || offset + size > data.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(offset), "The message is too short for the value at " + offset);
            }

            ulong value = 0;
            for (int i = 0; i < size; i++)
            {
                value = (value << 8) | data[offset + i];
            }

            return value;
        }

        /// <summary>Reads a two's-complement big-endian number of 1 to 8 bytes.</summary>
        public static long ReadSigned(byte[] data, int offset, int size)
        {
            ulong value = ReadUnsigned(data, offset, size);
            int bits = size * 8;
            if (bits < 64 && (value & (1UL << (bits - 1))) != 0)
            {
                return (long)value - (1L << bits);
            }

            return (long)value;
        }

        /// <summary>Reads an unsigned 16-bit number.</summary>
        public static int ReadUInt16(byte[] data, int offset)
        {
            return (int)ReadUnsigned(data, offset, 2);
        }

        /// <summary>Writes the low size bytes of a number, big-endian.</summary>
        public static void Write(byte[] data, int offset, int size, long value)
        {
            for (int i = size - 1; i >= 0; i--)
            {
                data[offset + i] = (byte)(value & 0xFF);
                value >>= 8;
            }
        }

        /// <summary>Writes an unsigned 16-bit number.</summary>
        public static void WriteUInt16(byte[] data, int offset, int value)
        {
            Write(data, offset, 2, value);
        }

        /// <summary>Widens a description's number (a float) to the double it was written as, e.g. 0.1.</summary>
        public static double Exact(float value)
        {
            return (double)(decimal)value;
        }

        /// <summary>Reads a string of one length byte and ASCII characters; the offset moves past it.</summary>
        public static string ReadShortString(byte[] data, ref int offset)
        {
            int length = data[offset];
            string text = Encoding.ASCII.GetString(data, offset + 1, length);
            offset += length + 1;
            return text;
        }
    }
}
