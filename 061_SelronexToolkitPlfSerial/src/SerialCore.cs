namespace Selronex.Toolkit.Plf.Serial.CommsCore
{
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.CommsCore;

    /// <summary>
    /// A comms core on a serial line. The tree refers to this kind only by type (the internal log
    /// download picks its block size by the kind of core); the link itself did not survive, so
    /// this core keeps its settings and kind and has no transport (it is not offered as a core type).
    /// </summary>
    public class SerialCore : AbstractCommsCore
    {
        public const string TypeDescription = "Serial";

        private string settings = string.Empty;

        public SerialCore()
            : base(LoggingService.Instance)
        {
        }

        public override string Settings
        {
            get { return this.settings; }
            set { this.settings = value ?? string.Empty; }
        }

        public override string GetTypeDescription()
        {
            return TypeDescription;
        }
    }
}
