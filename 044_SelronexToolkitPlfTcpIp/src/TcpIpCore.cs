namespace Selronex.Toolkit.Plf.TcpIp.CommsCore
{
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Plf.CommsCore;

    /// <summary>
    /// A comms core over TCP/IP; its settings and name are "address:port".
    /// </summary>
    public class TcpIpCore : AbstractCommsCore
    {
        /// <summary>The type description of this kind of core.</summary>
        public const string TypeDescription = "TCP/IP";

        private readonly TcpIpTransport transport;

        public TcpIpCore()
            : base(LoggingService.Instance)
        {
            this.transport = new TcpIpTransport(LoggingService.Instance);
            this.PlfInterface = this.transport;
        }

        public override string Settings
        {
            get { return this.transport.Settings; }
            set { this.transport.Settings = value; }
        }

        public override string GetTypeDescription()
        {
            return TypeDescription;
        }
    }
}
