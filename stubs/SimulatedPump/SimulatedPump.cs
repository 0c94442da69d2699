// Stands in for a pump on a PLF link over TCP/IP (no pump or controller is here): it listens on
// 127.0.0.1, answers the link's version request, identifies one device (generation 42, the shipped
// description Repository/Exml/SimPump.xml) on its identity configuration, answers parameter and
// configuration polls from its value table, and takes commands and configuration writes. Message
// layouts: see StreamTransport (frames), ParameterMessage, ConfigurationMessage and
// IdentificationResponse (bodies).
namespace Selronex.Toolkit.SimulatedPump
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using Selronex.Toolkit.Plf.Comms;

    /// <summary>
    /// A simulated pump behind a TCP listener.
    /// </summary>
    public sealed partial class SimulatedPump : IDisposable
    {
        /// <summary>The generation (device type) of the pump.</summary>
        public const int Generation = 42;

        /// <summary>The address the pump answers on.</summary>
        public const int Address = 1;

        /// <summary>The id of the pump's base parameter; also the offset of its parameter ids.</summary>
        public const int BaseParameterId = 200;

        /// <summary>The configuration id of the identity configuration.</summary>
        public const int IdentityConfigurationId = 0xFFFF;

        /// <summary>The name the pump gives.</summary>
        public const string Name = "SIM-PUMP";

        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly TcpListener listener;

        private readonly object tableLock = new object();

        /// <summary>The raw values of the parameters (description ids): the bytes the SNVT describes.</summary>
        private readonly Dictionary<int, byte[]> parameters = new Dictionary<int, byte[]>
        {
            { 10, new byte[] { 0x23, 0x28 } },             // Pump speed: 9000 x 0.1 Hz (the setpoint while running, else 0)
            { 11, new byte[] { 0x11, 0xAB } },             // Motor temperature: 4523 x 0.01 °C
            { 12, BitConverter.IsLittleEndian ? Reverse(BitConverter.GetBytes(0.5f)) : BitConverter.GetBytes(0.5f) }, // Inlet pressure: 0.5 mbar
            { 13, new byte[] { 0x0C, 0x80 } },             // Bearing temperature: 3200 x 0.1 - 274 °C
            { 14, new byte[] { 0x04, 0xD2 } },             // Run hours: 1234 h
            // Read by the device pads (no description: unscaled numbers).
            { 15, new byte[] { 0x03, 0xE8 } },             // Full scale pressure sensor: 1000
            { 16, new byte[] { 0x00, 0x01 } },             // Controller temperature status: 1
            { 17, new byte[] { 0x00, 0xFA } },             // Extra reading: 250
            { 18, new byte[] { 0x00, 0x4B } },             // Extra reading: 75
            { 20, new byte[] { 0x10, 0xE1 } },             // Counter: 4321
            { 21, new byte[] { 0x00, 0x0C } },             // Counter: 12
            { 45, new byte[] { 0x00, 0x01 } },             // Gas ballast: on
            { 46, new byte[] { 0x00, 0x05 } },             // Control object: run til crash and inlet purge bits
        };

        /// <summary>The data of the configurations, by (description parameter id, configuration id).</summary>
        private readonly Dictionary<Tuple<int, int>, byte[]> configurations = new Dictionary<Tuple<int, int>, byte[]>
        {
            { Tuple.Create(10, 1), new byte[] { 0x23, 0x28 } },   // Speed setpoint 9000
            { Tuple.Create(10, 2), new byte[] { 0x01, 0x00 } },   // Run mode Normal, no auto start
            { Tuple.Create(10, 5), Text("SIM-PUMP", 16) },        // Pump label
            { Tuple.Create(11, 3), new byte[] { 0x1F, 0x40, 0x23, 0x28 } }, // Warn 80.00, alarm 90.00 °C
            { Tuple.Create(14, 4), new byte[] { 0x22, 0x38 } },   // Service interval 8760 h
            { Tuple.Create(14, 6), Text("SP0001234L", 16) },      // System serial number (read by the serial number monitor)
            { Tuple.Create(10, 17), DataLoggerStatus() },          // Data logger status: events, values, block count in use, logging
            { Tuple.Create(10, 197), new byte[] { 0x00, 0x01 } },  // Data logger block count
            { Tuple.Create(20, 20), new byte[] { 3, 1, 1, 1, 1, 8 } }, // Vacuum layout: 3 pumps, 1 booster, 1 proximity booster, 1 Equasys chamber, start order 1, 8 ports
        };

        /// <summary>The highest raw setpoint the pump takes: higher writes are held at it.</summary>
        private const int MaximumSetpoint = 12000;

        private readonly List<string> commands = new List<string>();

        private Thread acceptThread;

        private volatile bool stopped;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimulatedPump"/> class listening on an end point
        /// ("127.0.0.1:port").
        /// </summary>
        public SimulatedPump(string endPoint)
        {
            int colon = endPoint.LastIndexOf(':');
            this.listener = new TcpListener(IPAddress.Parse(endPoint.Substring(0, colon)), int.Parse(endPoint.Substring(colon + 1)));
        }

        /// <summary>Gets the commands taken, as "parameter command data", oldest first.</summary>
        public IList<string> Commands
        {
            get
            {
                lock (this.tableLock)
                {
                    return this.commands.ToArray();
                }
            }
        }

        /// <summary>Gets a value indicating whether the pump is running (DEVICE_ON / DEVICE_OFF); it starts running.</summary>
        public bool Running { get; private set; } = true;

        /// <summary>Starts listening.</summary>
        public void Start()
        {
            this.listener.Start();
            this.acceptThread = new Thread(this.Accept) { IsBackground = true, Name = "Simulated pump" };
            this.acceptThread.Start();
        }

        /// <summary>Stops listening.</summary>
        public void Dispose()
        {
            this.stopped = true;
            this.listener.Stop();
        }

        /// <summary>Gets the data of a configuration, or null.</summary>
        public byte[] GetConfiguration(int parameterId, int configId)
        {
            lock (this.tableLock)
            {
                byte[] data;
                return this.configurations.TryGetValue(Tuple.Create(parameterId, configId), out data) ? (byte[])data.Clone() : null;
            }
        }

        private void Accept()
        {
            while (!this.stopped)
            {
                try
                {
                    TcpClient client = this.listener.AcceptTcpClient();
                    client.NoDelay = true;
                    new Thread(() => this.Serve(client)) { IsBackground = true, Name = "Simulated pump link" }.Start();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                byte[] header = new byte[4];
                try
                {
                    while (!this.stopped && ReadFully(stream, header))
                    {
                        byte[] body = new byte[(header[2] << 8) | header[3]];
                        if (!ReadFully(stream, body))
                        {
                            return;
                        }

                        this.Answer(stream, (EnvtMessageType)((header[0] << 8) | header[1]), body);
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        private void Answer(Stream stream, EnvtMessageType type, byte[] body)
        {
            switch (type)
            {
                case EnvtMessageType.VersionRequest:
                    Send(stream, EnvtMessageType.Version, new byte[] { 5, 0, BaseParameterId >> 8, BaseParameterId & 0xFF, Generation >> 8, Generation & 0xFF });
                    break;

                case EnvtMessageType.Heartbeat:
                    Send(stream, EnvtMessageType.Heartbeat, new byte[0]);
                    break;

                case EnvtMessageType.ParameterRequest:
                    this.AnswerParameter(stream, Number(body, 0, 2));
                    break;

                case EnvtMessageType.ConfigurationRequest:
                    this.AnswerConfiguration(stream, Number(body, 0, 2), Number(body, 2, 2));
                    break;

                case EnvtMessageType.Configuration:
                    this.TakeConfiguration(Number(body, 0, 2) - BaseParameterId, Number(body, 2, 2), body);
                    break;

                case EnvtMessageType.Command:
                    this.TakeCommand(Number(body, 0, 2), (PLFCommand)Number(body, 2, 2), Number(body, 4, 4));
                    break;

                case EnvtMessageType.LogAccessRequest:
                    this.AnswerLogAccess(stream, body);
                    break;
            }
        }

        private void AnswerParameter(Stream stream, int parameterIdWithOffset)
        {
            byte[] value;
            lock (this.tableLock)
            {
                if (!this.parameters.TryGetValue(parameterIdWithOffset - BaseParameterId, out value))
                {
                    return;
                }
            }

            byte[] body = new byte[7 + value.Length];
            Put(body, 0, 2, parameterIdWithOffset);
            body[2] = 0;
            Put(body, 3, 4, (long)(DateTime.UtcNow - Epoch).TotalSeconds);
            Array.Copy(value, 0, body, 7, value.Length);
            Send(stream, EnvtMessageType.Parameter, body);
        }

        private void AnswerConfiguration(Stream stream, int parameterIdWithOffset, int configId)
        {
            byte[] data = configId == IdentityConfigurationId
                ? (parameterIdWithOffset == Address ? Identity() : null)
                : this.GetConfiguration(parameterIdWithOffset - BaseParameterId, configId);
            if (data == null)
            {
                return;
            }

            byte[] body = new byte[4 + data.Length];
            Put(body, 0, 2, parameterIdWithOffset);
            Put(body, 2, 2, configId);
            Array.Copy(data, 0, body, 4, data.Length);
            Send(stream, EnvtMessageType.Configuration, body);
        }

        private void TakeConfiguration(int parameterId, int configId, byte[] body)
        {
            var key = Tuple.Create(parameterId, configId);
            lock (this.tableLock)
            {
                byte[] stored;
                if (!this.configurations.TryGetValue(key, out stored) || body.Length - 4 != stored.Length)
                {
                    return;
                }

                byte[] data = new byte[stored.Length];
                Array.Copy(body, 4, data, 0, data.Length);
                if (parameterId == 10 && configId == 1 && Number(data, 0, 2) > MaximumSetpoint)
                {
                    Put(data, 0, 2, MaximumSetpoint);
                }

                this.configurations[key] = data;
                this.TookConfiguration(parameterId, configId, data);
                this.FollowSpeed();
            }
        }

        private void TakeCommand(int parameterIdWithOffset, PLFCommand command, int data)
        {
            lock (this.tableLock)
            {
                this.commands.Add(string.Format("{0} {1} {2}", parameterIdWithOffset, command, data));
                if (command == PLFCommand.DEVICE_ON)
                {
                    this.Running = true;
                }
                else if (command == PLFCommand.DEVICE_OFF)
                {
                    this.Running = false;
                }

                this.FollowSpeed();
            }
        }

        /// <summary>Sets the speed (parameter 10): the speed setpoint (configuration 10/1) while running, else 0.</summary>
        private void FollowSpeed()
        {
            this.parameters[10] = this.Running ? (byte[])this.configurations[Tuple.Create(10, 1)].Clone() : new byte[2];
        }

        private static byte[] Identity()
        {
            var body = new List<byte>();
            body.AddRange(new byte[] { Address >> 8, Address & 0xFF, Generation >> 8, Generation & 0xFF, BaseParameterId >> 8, BaseParameterId & 0xFF, BaseParameterId >> 8, BaseParameterId & 0xFF, 1 });
            AddShortText(body, Name);
            body.Add(1);
            AddShortText(body, "Model");
            AddShortText(body, "Standard");
            body.Add(1);
            return body.ToArray();
        }

        private static void AddShortText(List<byte> body, string text)
        {
            body.Add((byte)text.Length);
            body.AddRange(Encoding.ASCII.GetBytes(text));
        }

        private static byte[] Text(string text, int size)
        {
            byte[] data = new byte[size];
            Encoding.ASCII.GetBytes(text, 0, Math.Min(text.Length, size), data, 0);
            return data;
        }

        private static byte[] Reverse(byte[] bytes)
        {
            Array.Reverse(bytes);
            return bytes;
        }

        private static int Number(byte[] data, int offset, int size)
        {
            long value = 0;
            for (int i = 0; i < size && offset + i < data.Length; i++)
            {
                value = (value << 8) | data[offset + i];
            }

            return (int)value;
        }

        private static void Put(byte[] data, int offset, int size, long value)
        {
            for (int i = size - 1; i >= 0; i--)
            {
                data[offset + i] = (byte)(value & 0xFF);
                value >>= 8;
            }
        }

        private static void Send(Stream stream, EnvtMessageType type, byte[] body)
        {
            byte[] frame = new byte[4 + body.Length];
            Put(frame, 0, 2, (int)type);
            Put(frame, 2, 2, body.Length);
            Array.Copy(body, 0, frame, 4, body.Length);
            lock (stream)
            {
                stream.Write(frame, 0, frame.Length);
            }
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                {
                    return false;
                }

                read += n;
            }

            return true;
        }
    }
}
