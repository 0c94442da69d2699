namespace Selronex.Toolkit.Plf.Services
{
    using System;

    /// <summary>
    /// One session record read back from a device's internal log: the bytes of the logged entry.
    /// </summary>
    public class EnvtSessionData
    {
        public EnvtSessionData(byte[] data)
        {
            this.RawData = data ?? throw new ArgumentNullException(nameof(data));
        }

        /// <summary>Gets the bytes of the session entry.</summary>
        public byte[] RawData { get; }
    }
}
