/*
 * Checks FileCRC's rule for each file type on small files built around the nine ASCII check bytes,
 * each with its CRC placed where that type expects it. It also checks the K70 CRC-32 layout, which
 * a type such as "plc program" is checked by.
 */
namespace Selronex.Toolkit.Tests.Feuu
{
    using System.Linq;
    using System.Text;
    using Selronex.Toolkit.Addins.Feuu.Business;
    using Xunit;

    public class FileCrcTests
    {
        // The check string "123456789": CRC-16 (poly 0xA001) is 0xBB3D from seed 0 and 0x4B37 from seed 0xFFFF.
        private static readonly byte[] Check = Encoding.ASCII.GetBytes("123456789");

        private static byte[] Join(params byte[][] parts) => parts.SelectMany(p => p).ToArray();

        private static byte[] Ascii(string text) => Encoding.ASCII.GetBytes(text);

        /// <summary>
        /// The expected checksum is the CRC in decimal: 0xBB3D is 47933 and 0x4B37 is 19255. The
        /// type name is lower-cased before the switch, so "Support Processor" takes the support
        /// case.
        /// </summary>
        [Theory]
        [InlineData("Support Processor", "47933")]
        [InlineData("executive processor", "47933")]
        [InlineData("inverter binary", "19255")]
        [InlineData("next header", "19255")]
        [InlineData("inverter parameter set", "19255")]
        public void EachFileTypesCrcRuleAcceptsItsFile(string fileType, string crc)
        {
            byte[] file;
            switch (fileType.ToLower())
            {
                case "support processor":
                    // The seed-0 CRC is appended high byte first.
                    file = Join(Check, new byte[] { 0xBB, 0x3D });
                    break;
                case "executive processor":
                    // The same CRC follows the data, with 32 zero bytes in front.
                    file = Join(new byte[32], Check, new byte[] { 0xBB, 0x3D });
                    break;
                case "inverter binary":
                    // The seed-0xFFFF CRC is appended low byte first.
                    file = Join(Check, new byte[] { 0x37, 0x4B });
                    break;
                case "next header":
                    // The CRC is written as hex text at the end of an ASCII trailer, and the
                    // default case adds two CRLFs after it.
                    file = Join(Check, Ascii("HEADER-TRAILER-374B"));
                    break;
                default:
                    file = Join(Check, Ascii("HEADER-TRAILER-374B\r\n\r\n"));
                    break;
            }

            Assert.True(FileCRC.GetCheckSumForFile(file, fileType, out string checkSum));
            Assert.Equal(crc, checkSum);
        }

        [Fact]
        public void BadCrcFailsAndUnknownTypesFallBackToTheK70Crc32()
        {
            // Swapping the two CRC bytes makes the support check fail.
            Assert.False(FileCRC.GetCheckSumForFile(Join(Check, new byte[] { 0x3D, 0xBB }), "support processor", out _));
            Assert.False(FileCRC.GetCheckSumForFile(Join(Check, Ascii("HEADER-TRAILER-4B37")), "inverter header", out _));

            // K70 image: payload length (hex text) at 9, its CRC-32 (big-endian) at length + 24, payload from length + 64.
            byte[] k70 = new byte[80 + Check.Length];
            // Length "010" is hex for 16, so the CRC sits at 16 + 24 = 40 and the payload starts
            // at 16 + 64 = 80.
            Ascii("010").CopyTo(k70, 9);
            new byte[] { 0xCB, 0xF4, 0x39, 0x26 }.CopyTo(k70, 40);
            Check.CopyTo(k70, 80);
            Assert.True(FileCRC.ValidateK70Crc32(k70));
            Assert.True(FileCRC.GetCheckSumForFile(k70, "plc program", out _));
            // Flipping one payload bit makes both the direct K70 check and the "plc program" rule
            // fail.
            k70[84] ^= 1;
            Assert.False(FileCRC.ValidateK70Crc32(k70));
            Assert.False(FileCRC.GetCheckSumForFile(k70, "plc program", out _));
        }
    }
}
