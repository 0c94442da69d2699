namespace Selronex.Toolkit.Plf.Services
{
    using Selronex.Toolkit.Common.Enumerations;
    using Selronex.Toolkit.Plf.Comms;

    /// <summary>
    /// One entry read from a device log: its kind, its bytes and the log it came from.
    /// </summary>
    public class EnvtLogAccessResponse
    {
        public EnvtLogAccessResponse(EnvtMessageType entryType, byte[] entryData, LogIdentity logIdent)
        {
            this.EntryType = entryType;
            this.EntryData = entryData;
            this.LogIdent = logIdent;
        }

        public EnvtMessageType EntryType { get; }

        public byte[] EntryData { get; }

        public LogIdentity LogIdent { get; }
    }
}
