// Stand-in for a pump, heater or gas module on the Modbus RTU line (there is no hardware here).
// It answers what the master (018 ModbusMaster) and the device drivers (030) send: its ID strings
// as input registers, holding registers, and the firmware upload: a write of 0xFFFF to the run
// control register starts it (with the file number and length), file records (function 21) carry
// the image, function 20 reads them back, and a write of 0 ends it and keeps the image.
namespace Selronex.Toolkit.ModbusSlave
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;

    public sealed class SimulatedModbusSlave : IDisposable
    {
        private readonly Stream line;
        private readonly Thread reader;
        private readonly Dictionary<ushort, SortedDictionary<ushort, ushort[]>> files = new Dictionary<ushort, SortedDictionary<ushort, ushort[]>>();
        private readonly object sync = new object();
        private volatile bool stopped;
        private ushort flashFile;
        private bool flashing;

        /// <summary>Serves the slave on a stream (for example one end of a <see cref="PseudoTerminalPair"/>).</summary>
        public SimulatedModbusSlave(Stream line, byte address)
        {
            this.line = line;
            Address = address;
            reader = new Thread(Run) { IsBackground = true, Name = "Simulated Modbus slave" };
            reader.Start();
        }

        /// <summary>Opens the slave's end of a pseudo-terminal pair and serves it.</summary>
        public static SimulatedModbusSlave Open(string slaveEnd, byte address)
        {
            return new SimulatedModbusSlave(new FileStream(slaveEnd, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1), address);
        }

        public byte Address { get; }

        /// <summary>Register that takes the run and flash commands.</summary>
        public ushort RunControlRegister { get; set; } = 97;

        /// <summary>Input registers other than the ID strings.</summary>
        public Dictionary<ushort, ushort> InputRegisters { get; } = new Dictionary<ushort, ushort>();

        public Dictionary<ushort, ushort> HoldingRegisters { get; } = new Dictionary<ushort, ushort>();

        /// <summary>When set, the slave answers a flash start with exception 4 (slave device failure).</summary>
        public bool RefuseFlash { get; set; }

        /// <summary>When set, the next reply goes out with a wrong CRC16.</summary>
        public bool CorruptNextReply { get; set; }

        /// <summary>Images kept when an upload was ended, by file number.</summary>
        public Dictionary<ushort, byte[]> FlashedFiles { get; } = new Dictionary<ushort, byte[]>();

        /// <summary>The four ID strings a device driver reads during identification.</summary>
        public void SetIdentity(string software, string bootLoader, string module, string processorBoard)
        {
            // The blocks are 8 registers apart but 16 long: each is written in full, later ones
            // over the tail of the one before, and a read at a block's start gets that block.
            idBlocks[30001] = software;
            idBlocks[30009] = bootLoader;
            idBlocks[30017] = module;
            idBlocks[30025] = processorBoard;
        }

        private readonly Dictionary<ushort, string> idBlocks = new Dictionary<ushort, string>();

        public void Dispose()
        {
            stopped = true;
            line.Dispose();
        }

        private void Run()
        {
            var pending = new List<byte>();
            var chunk = new byte[256];
            while (!stopped)
            {
                int count;
                try
                {
                    count = line.Read(chunk, 0, chunk.Length);
                }
                catch (Exception) when (stopped)
                {
                    return;
                }
                catch (IOException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                if (count <= 0)
                {
                    Thread.Sleep(5);
                    continue;
                }

                pending.AddRange(chunk.Take(count));
                int length;
                // Frames are cut by length alone, not by the 3.5-character silence of Modbus RTU.
                // A stray byte therefore leaves later frames misaligned.
                while ((length = RequestLength(pending)) > 0 && pending.Count >= length)
                {
                    byte[] frame = pending.Take(length).ToArray();
                    pending.RemoveRange(0, length);
                    // A bad CRC gets no answer, as in Modbus RTU. Frames for another address are
                    // dropped too, including broadcast address 0. A Modbus slave would carry out a
                    // broadcast write without replying.
                    if (Crc16(frame, length - 2) != (frame[length - 2] | frame[length - 1] << 8) || frame[0] != Address)
                        continue;

                    byte[] reply;
                    lock (sync)
                        reply = Answer(frame);
                    Send(reply);
                }
            }
        }

        private static int RequestLength(List<byte> buffer)
        {
            if (buffer.Count < 3)
                return 0;
            switch (buffer[1])
            {
                case 15:
                case 16:
                    return buffer.Count >= 7 ? 9 + buffer[6] : 0;
                case 17:
                    return 4;
                case 20:
                case 21:
                    return 5 + buffer[2];
                default:
                    return 8;
            }
        }

        private byte[] Answer(byte[] frame)
        {
            byte function = frame[1];
            ushort address = Word(frame, 2);
            ushort value = Word(frame, 4);
            switch (function)
            {
                case 3:
                case 4:
                    if (value < 1 || value > 125)
                        return Exception(function, 3);
                    var data = new List<byte> { function, (byte)(value * 2) };
                    string id;
                    byte[] idBytes = function == 4 && idBlocks.TryGetValue(address, out id)
                        ? Encoding.ASCII.GetBytes(id.PadRight(value * 2, '\0').Substring(0, value * 2))
                        : null;
                    for (int i = 0; i < value; i++)
                    {
                        ushort register;
                        if (idBytes != null)
                            register = (ushort)((idBytes[i * 2] << 8) | idBytes[i * 2 + 1]);
                        else
                            (function == 3 ? HoldingRegisters : InputRegisters).TryGetValue((ushort)(address + i), out register);
                        data.Add((byte)(register >> 8));
                        data.Add((byte)register);
                    }
                    return data.ToArray();

                case 6:
                    if (address == RunControlRegister && value == 0 && flashing)
                    {
                        flashing = false;
                        FlashedFiles[flashFile] = Image(flashFile);
                    }
                    HoldingRegisters[address] = value;
                    return frame.Skip(1).Take(5).ToArray();

                // The quantity and byte count are not checked here. The Modbus standard answers a
                // write quantity outside 1 to 123 with exception 3.
                case 16:
                    var values = new ushort[value];
                    for (int i = 0; i < value; i++)
                        values[i] = Word(frame, 7 + i * 2);
                    if (address == RunControlRegister && values.Length == 4 && values[0] == 0xFFFF)
                    {
                        if (RefuseFlash)
                            return Exception(function, 4);
                        flashing = true;
                        flashFile = values[1];
                        files[flashFile] = new SortedDictionary<ushort, ushort[]>();
                        imageLength[flashFile] = (values[2] << 16) | values[3];
                    }
                    for (int i = 0; i < values.Length; i++)
                        HoldingRegisters[(ushort)(address + i)] = values[i];
                    return frame.Skip(1).Take(5).ToArray();

                case 21:
                    if (!flashing)
                        return Exception(function, 4);
                    for (int at = 3; at < 3 + frame[2];)
                    {
                        ushort file = Word(frame, at + 1);
                        ushort record = Word(frame, at + 3);
                        int words = Word(frame, at + 5);
                        if (file != flashFile)
                            return Exception(function, 2);
                        var recordValues = new ushort[words];
                        for (int i = 0; i < words; i++)
                            recordValues[i] = Word(frame, at + 7 + i * 2);
                        files[file][record] = recordValues;
                        at += 7 + words * 2;
                    }
                    return frame.Skip(1).Take(frame.Length - 3).ToArray();

                case 20:
                    var reply = new List<byte> { function, 0 };
                    for (int at = 3; at < 3 + frame[2]; at += 7)
                    {
                        ushort file = Word(frame, at + 1);
                        ushort record = Word(frame, at + 3);
                        int words = Word(frame, at + 5);
                        SortedDictionary<ushort, ushort[]> records;
                        ushort[] stored;
                        if (!files.TryGetValue(file, out records) || !records.TryGetValue(record, out stored))
                            return Exception(function, 2);
                        reply.Add((byte)(1 + words * 2));
                        reply.Add(6);
                        for (int i = 0; i < words; i++)
                        {
                            ushort word = i < stored.Length ? stored[i] : (ushort)0;
                            reply.Add((byte)(word >> 8));
                            reply.Add((byte)word);
                        }
                    }
                    reply[1] = (byte)(reply.Count - 2);
                    return reply.ToArray();

                default:
                    return Exception(function, 1);
            }
        }

        private readonly Dictionary<ushort, int> imageLength = new Dictionary<ushort, int>();

        private byte[] Image(ushort file)
        {
            var bytes = new List<byte>();
            foreach (ushort[] record in files[file].Values)
                foreach (ushort word in record)
                {
                    bytes.Add((byte)(word >> 8));
                    bytes.Add((byte)word);
                }
            return bytes.Take(imageLength[file]).ToArray();
        }

        private static byte[] Exception(byte function, byte code)
        {
            return new[] { (byte)(function | 0x80), code };
        }

        private void Send(byte[] pdu)
        {
            var frame = new byte[pdu.Length + 3];
            frame[0] = Address;
            Array.Copy(pdu, 0, frame, 1, pdu.Length);
            ushort crc = Crc16(frame, frame.Length - 2);
            if (CorruptNextReply)
            {
                crc ^= 0x5A5A;
                CorruptNextReply = false;
            }
            frame[frame.Length - 2] = (byte)crc;
            frame[frame.Length - 1] = (byte)(crc >> 8);
            line.Write(frame, 0, frame.Length);
            line.Flush();
        }

        private static ushort Word(byte[] bytes, int at)
        {
            return (ushort)((bytes[at] << 8) | bytes[at + 1]);
        }

        private static ushort Crc16(byte[] bytes, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= bytes[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
