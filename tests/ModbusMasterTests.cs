/*
 * Runs a Modbus RTU master against a simulated slave at address 5 over a pseudo-terminal pair,
 * with a new pair, slave and master built for each test. The constructor subscribes handlers that
 * store the last event arguments of each kind. Each test sends a request, polls IsBusy until the
 * exchange ends, then asserts which of the three fields were set. Dispose releases the master,
 * slave and pair in reverse order of creation.
 */
namespace Selronex.Toolkit.Tests
{
    using System;
    using System.IO.Ports;
    using System.Threading;
    using Selronex.Toolkit.Modbus;
    using Selronex.Toolkit.ModbusSlave;
    using Xunit;

    /// <summary>
    /// The Modbus RTU master against the simulated slave on a socat pseudo-terminal pair.
    /// </summary>
    public sealed class ModbusMasterTests : IDisposable
    {
        private readonly PseudoTerminalPair pair = new PseudoTerminalPair();
        private readonly SimulatedModbusSlave slave;
        private readonly ModbusMaster master;
        private ReadWriteMultiEventArgs got;
        private ErrorReplyEventArgs error;
        private NoReplyEventArgs noReply;

        public ModbusMasterTests()
        {
            slave = SimulatedModbusSlave.Open(pair.SlaveEnd, 5);
            slave.SetIdentity("9A2001-01-A", "BOOT 1.2", "HEATER", "BOARD 7");
            master = new ModbusMaster(pair.OpenMasterPort()) { Mode = Mode.RTU, TimeoutMillisecs = 300 };
            master.GotInputRegisters += (s, e) => got = e;
            master.ErrorReply += (s, e) => error = e;
            master.NoReply += (s, e) => noReply = e;
        }

        public void Dispose()
        {
            master.Dispose();
            slave.Dispose();
            pair.Dispose();
        }

        /// <summary>
        /// Requests 16 input registers starting at 30001, then polls IsBusy every 2 ms so the test
        /// continues only once the master reports the exchange finished.
        /// </summary>
        private void ReadId(byte address)
        {
            master.ReadInputRegisters(true, address, 30001, 16);
            while (master.IsBusy)
                Thread.Sleep(2);
        }

        [Fact]
        public void ReadsRegistersFromAReplyWithARightCrc()
        {
            ReadId(5);

            Assert.Null(error);
            Assert.Null(noReply);
            Assert.Equal(5, got.SlaveAddress);
            Assert.Equal(16, got.RegValues.Length);
            // Each register holds two identity characters, high byte first, so "9A" becomes ('9'
            // << 8) | 'A' = 0x3941.
            Assert.Equal(('9' << 8) | 'A', got.RegValues[0]);
            Assert.Equal(('2' << 8) | '0', got.RegValues[1]);
        }

        [Fact]
        public void ReadsInRtuModeWhenTheModeIsNotSet()
        {
            // Reuses the fixture master's open port without setting Mode, then checks that Mode
            // reads RTU after the exchange.
            var fresh = new ModbusMaster(master.RS232Port) { TimeoutMillisecs = 300 };
            fresh.GotInputRegisters += (s, e) => got = e;
            fresh.ReadInputRegisters(true, 5, 30001, 16);
            while (fresh.IsBusy)
                Thread.Sleep(2);

            Assert.Equal(Mode.RTU, fresh.Mode);
            Assert.Equal(16, got.RegValues.Length);
        }

        [Fact]
        public void ReportsAReplyWithAWrongCrcAsAnError()
        {
            // The slave's next reply carries a corrupted CRC. The master is expected to raise
            // ErrorReply, naming CRC, instead of delivering registers.
            slave.CorruptNextReply = true;
            ReadId(5);

            Assert.Null(got);
            Assert.Null(noReply);
            Assert.Contains("CRC", error.ErrorMessage);
        }

        [Fact]
        public void ReportsNoReplyAfterTheTimeout()
        {
            // No slave answers at address 6, so the 300 ms timeout raises NoReply. The sent frame
            // starts with address 6 and Modbus function code 4, read input registers.
            ReadId(6);

            Assert.Null(got);
            Assert.Null(error);
            Assert.Equal(6, noReply.SlaveAddress);
            Assert.Equal(6, noReply.SentData[0]);
            Assert.Equal(4, noReply.SentData[1]);
        }

        [Fact]
        public void ThrowsWhileAnotherRequestIsWaiting()
        {
            // This request to the silent address 6 stays pending until it times out, so the second
            // call throws. The loop then waits out that timeout before Dispose runs.
            master.ReadInputRegisters(true, 6, 30001, 16);
            Assert.Throws<InvalidOperationException>(() => master.ReadInputRegisters(true, 5, 30001, 16));
            while (master.IsBusy)
                Thread.Sleep(2);
        }
    }
}
