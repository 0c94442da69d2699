/*
 * Opens the byte stream for a stream-based comms core by connecting a TCP client to the host and
 * port in "address:port" settings, with a two-second limit on the connect.
 */
namespace Selronex.Toolkit.Plf.TcpIp.CommsCore
{
    using System;
    using System.IO;
    using System.Net.Sockets;
    using Selronex.Toolkit.Plf.CommsCore;

    /// <summary>
    /// A comms core over TCP/IP; its settings and name are "address:port".
    /// </summary>
    public class TcpIpCore : StreamCommsCore
    {
        /// <summary>The type description of this kind of core.</summary>
        public const string TypeDescription = "TCP/IP";

        public TcpIpCore()
            : base(TypeDescription, "address:port")
        {
        }

        protected override Stream OpenStream(string settings)
        {
            int colon = settings.LastIndexOf(':');
            // This rejects settings with no colon (-1) and an empty address such as ":47001" (0).
            if (colon <= 0)
            {
                throw new FormatException("The settings \"" + settings + "\" are not address:port");
            }

            var client = new TcpClient { NoDelay = true };
            // int.Parse throws a FormatException when the port is empty or not a number, as in
            // "host:".
            IAsyncResult connecting = client.BeginConnect(settings.Substring(0, colon), int.Parse(settings.Substring(colon + 1)), null, null);
            // If the connect is still pending after two seconds, closing the client abandons it
            // before the timeout is thrown.
            if (!connecting.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(2)))
            {
                client.Close();
                throw new TimeoutException("no answer");
            }

            // EndConnect rethrows any failure of the finished connect, such as a refused
            // connection, as a SocketException.
            client.EndConnect(connecting);
            return client.GetStream();
        }
    }
}
