// Stand-in for the RS-485 cable between the PC and a pump: Debian's socat joins two
// pseudo-terminals, so a SerialPort opened on one end talks to the simulated slave on the other.
namespace Selronex.Toolkit.ModbusSlave
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.IO.Ports;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Threading;

    public sealed class PseudoTerminalPair : IDisposable
    {
        private readonly Process socat;
        private readonly string folder;

        public PseudoTerminalPair()
        {
            folder = Path.Combine(Path.GetTempPath(), "modbus-pty-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            MasterEnd = Path.Combine(folder, "master");
            SlaveEnd = Path.Combine(folder, "slave");

            socat = Process.Start(new ProcessStartInfo("socat",
                "pty,rawer,echo=0,link=" + MasterEnd + " pty,rawer,echo=0,link=" + SlaveEnd)
            {
                UseShellExecute = false,
                RedirectStandardError = true,
            });

            for (int i = 0; i < 200 && !(File.Exists(MasterEnd) && File.Exists(SlaveEnd)); i++)
                Thread.Sleep(10);
            if (!File.Exists(MasterEnd) || !File.Exists(SlaveEnd))
                throw new IOException("socat did not make the pseudo-terminal pair: " + socat.StandardError.ReadToEnd());
        }

        /// <summary>The end a SerialPort (the master) opens.</summary>
        public string MasterEnd { get; }

        /// <summary>The end the simulated slave opens.</summary>
        public string SlaveEnd { get; }

        /// <summary>
        /// Opens a SerialPort (9600 8N1, as the drivers ask) on the master end. Mono's
        /// SerialPort.Open sets DTR with an ioctl that a pseudo-terminal refuses, so there the
        /// port's stream is made with Mono's own serial functions minus that one call.
        /// </summary>
        public SerialPort OpenMasterPort()
        {
            var port = new SerialPort(MasterEnd, 9600, Parity.None, 8, StopBits.One);
            try
            {
                port.Open();
                return port;
            }
            catch (IOException)
            {
            }

            const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
            Type streamType = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
            int fd = (int)streamType.GetMethod("open_serial", any).Invoke(null, new object[] { MasterEnd });
            if (fd == -1)
                throw new IOException("Cannot open " + MasterEnd);
            streamType.GetMethod("set_attributes", any).Invoke(null, new object[] { fd, 9600, Parity.None, 8, StopBits.One, Handshake.None });

            object stream = FormatterServices.GetUninitializedObject(streamType);
            streamType.GetField("fd", any).SetValue(stream, fd);
            streamType.GetField("read_timeout", any).SetValue(stream, SerialPort.InfiniteTimeout);
            streamType.GetField("write_timeout", any).SetValue(stream, SerialPort.InfiniteTimeout);
            typeof(SerialPort).GetField("stream", any).SetValue(port, stream);
            typeof(SerialPort).GetField("is_open", any).SetValue(port, true);
            return port;
        }

        public void Dispose()
        {
            if (!socat.HasExited)
            {
                socat.Kill();
                socat.WaitForExit(2000);
            }
            socat.Dispose();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }
}
