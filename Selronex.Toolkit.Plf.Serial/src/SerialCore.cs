namespace Selronex.Toolkit.Plf.Serial.CommsCore
{
    using System.IO;
    using System.IO.Ports;
    using Selronex.Toolkit.Plf.CommsCore;

    /// <summary>
    /// A comms core over a serial port; its settings and name are "port,baud rate" (e.g. "/dev/ttyS0,19200").
    /// </summary>
    public class SerialCore : StreamCommsCore
    {
        /// <summary>The type description of this kind of core.</summary>
        public const string TypeDescription = "Serial";

        public SerialCore()
            : base(TypeDescription, "port,baud rate")
        {
        }

        protected override Stream OpenStream(string settings)
        {
            string[] parts = settings.Split(',');
            var port = new SerialPort(parts[0].Trim(), parts.Length > 1 ? int.Parse(parts[1].Trim()) : 19200);
            port.Open();
            return port.BaseStream;
        }
    }
}
