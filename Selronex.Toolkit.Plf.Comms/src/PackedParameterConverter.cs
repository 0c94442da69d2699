namespace Selronex.Toolkit.Plf.Comms
{
    using Selronex.Toolkit.Logging;

    /// <summary>
    /// Converts from/to packed parameters.  This is used  for serial port communications.
    /// </summary>
    public class PackedParameterConverter
    {
        /// <summary>
        /// These header bytes and thresholds pick the field width of a packed value, so they must
        /// match what the controller expects on the serial link.
        /// </summary>
        private const byte Send8BitHeader = 0x80;
        private const byte Send14BitHeader = 0xED;
        private const byte Send28BitHeader = 0x60;
        private const int SendSmallDataInt = 5;
        private const byte EightBitByteThreshold = 0x07;
        private const byte FourteenBitByteThreshold = 0x18;
        private const int FourteenBitLong = 3;
        /// <summary>
        /// Assigned once, so the buffer reference never changes after construction.
        /// </summary>
        private readonly byte[] receiveBuffer;
    }
}
