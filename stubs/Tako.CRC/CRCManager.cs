// Stand-in for the Tako.CRC library (not served): only the members the code calls
// (CRCManager.CreateCRCProvider, EnumCRCProvider.CRC32, AbstractCRCProvider.GetCRC, CRCStatus.CrcDecimal),
// handing the CRC-32 work on to the Crc32.NET package.
namespace Tako.CRC
{
    using System;

    /// <summary>The CRC algorithms a provider can be made for.</summary>
    public enum EnumCRCProvider
    {
        CRC32,
    }

    /// <summary>The result of one CRC calculation.</summary>
    public class CRCStatus
    {
        public CRCStatus(ulong crcDecimal)
        {
            this.CrcDecimal = crcDecimal;
        }

        /// <summary>The CRC as a number.</summary>
        public ulong CrcDecimal { get; }
    }

    /// <summary>Calculates a CRC over a block of bytes.</summary>
    public abstract class AbstractCRCProvider
    {
        public abstract CRCStatus GetCRC(byte[] data);
    }

    /// <summary>Makes the CRC provider for an algorithm.</summary>
    public class CRCManager
    {
        public AbstractCRCProvider CreateCRCProvider(EnumCRCProvider provider)
        {
            switch (provider)
            {
                case EnumCRCProvider.CRC32:
                    return new Crc32Provider();
                default:
                    throw new ArgumentOutOfRangeException(nameof(provider));
            }
        }

        /// <summary>The standard CRC-32 (reflected polynomial 0xEDB88320, as zip uses).</summary>
        private sealed class Crc32Provider : AbstractCRCProvider
        {
            public override CRCStatus GetCRC(byte[] data)
            {
                return new CRCStatus(Force.Crc32.Crc32Algorithm.Compute(data));
            }
        }
    }
}
