/*
 * Runs discovery and flash upgrades through a MainController on one end of a pseudo-terminal pair,
 * with the simulated slave at address 2 on the other. FindOne discovers the single device and
 * hooks its flash events into the shared fields. Flash starts an upgrade and turns the Modbus
 * timer on until FlashCompleted sets the event, after which the test reads what the slave stored
 * in FlashedFiles. The constructor and Dispose give each test a fresh pair, slave and controller.
 */
namespace Selronex.Toolkit.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Selronex.Toolkit.Modbus.FeuuEngine;
    using Selronex.Toolkit.Modbus.MainController;
    using Selronex.Toolkit.ModbusSlave;
    using Xunit;

    /// <summary>
    /// Device discovery and flash upgrades through the MainController against the simulated slave.
    /// </summary>
    public sealed class FlashUpgradeTests : IDisposable
    {
        private readonly PseudoTerminalPair pair = new PseudoTerminalPair();
        private readonly SimulatedModbusSlave slave;
        private readonly MainController controller;
        /// <summary>
        /// Progress events are appended under a lock. The FlashCompleted handler sets completed,
        /// which bounds the wait in Flash.
        /// </summary>
        private readonly List<ProgressEventArgs> progress = new List<ProgressEventArgs>();
        private readonly ManualResetEventSlim completed = new ManualResetEventSlim();
        private PassFailEventArgs initComplete;
        private PassFailEventArgs result;

        public FlashUpgradeTests()
        {
            slave = SimulatedModbusSlave.Open(pair.SlaveEnd, 2);
            controller = new MainController(pair.OpenMasterPort());
        }

        public void Dispose()
        {
            controller.Dispose();
            slave.Dispose();
            pair.Dispose();
        }

        private AbstractModbusDevice FindOne()
        {
            // Searching addresses 1 to 3 must find exactly one device, the slave at address 2.
            Assert.Equal(1, controller.FindDevices(1, 3));
            AbstractModbusDevice device = controller.Devices.Single();
            // The handlers are attached before any upgrade starts, so no event is missed.
            device.FlashInitComplete += (s, e) => initComplete = e;
            device.FlashProgress += (s, e) => { lock (progress) progress.Add(e); };
            device.FlashCompleted += (s, e) => { result = e; completed.Set(); };
            return device;
        }

        private void Flash(AbstractModbusDevice device, byte[] data, FlashInverter type)
        {
            device.FlashUpgrade(new SoftwareFileInfo { Data = data, DataFromDatabase = true }, type);
            // The timer is switched on only after the upgrade is requested. If the 20-second wait
            // fails, the assert throws before the timer is switched off, and Dispose then closes
            // the controller.
            controller.ModbusTimerEnabled = true;
            Assert.True(completed.Wait(TimeSpan.FromSeconds(20)), "no FlashCompleted");
            controller.ModbusTimerEnabled = false;
        }

        [Fact]
        public void FindsTheDeviceAndFlashesItsSoftware()
        {
            slave.RunControlRegister = 808;
            slave.SetIdentity("9A2001-01-A", "BOOT 1.2", "HEATER", "BOARD 7");
            var data = Enumerable.Range(0, 201).Select(i => (byte)(i * 7)).ToArray();

            AbstractModbusDevice device = FindOne();
            Assert.IsType<HeaterModule>(device);
            Assert.Equal(2, device.SlaveAddress);
            Assert.Equal("BOOT 1.2", device.BootLoaderCode);
            Assert.Equal("BOARD 7", device.ProcessorBoardCode);
            Assert.False(device.IsBusy);

            Flash(device, data, FlashInverter.NoUpgrade);

            Assert.True(result.Success, result.FailureReason);
            Assert.True(initComplete.Success);
            // The 201 bytes arrive in 64-byte steps: 64, 128 and 192, then the last 9 bytes bring
            // the count to 201, which is 100 percent.
            Assert.Equal(new[] { 64, 128, 192, 201 }, progress.Select(p => p.Done));
            Assert.Equal(100.0, progress.Last().PercentageDone);
            // File 1 on the slave holds the data byte for byte.
            Assert.Equal(data, slave.FlashedFiles[1]);
        }

        [Fact]
        public void SendsTheInverterBinaryAndDataFiles()
        {
            slave.SetIdentity("P3-INV-7", "BOOT", "INVERTER", "BOARD");
            var bin = Enumerable.Range(0, 100).Select(i => (byte)i).ToArray();
            var dat = Enumerable.Range(0, 30).Select(i => (byte)(255 - i)).ToArray();

            var inverter = Assert.IsType<Gen4Inverter>(FindOne());
            // With FlashItems set to All, the binary goes to slave file 1 and the data file to
            // file 2, even though only the binary is passed to Flash.
            inverter.FlashItems = FlashInverter.All;
            inverter.BinFileData = bin;
            inverter.DataFileData = dat;
            Flash(inverter, bin, FlashInverter.Bin);

            Assert.True(result.Success, result.FailureReason);
            Assert.Equal(bin, slave.FlashedFiles[1]);
            Assert.Equal(dat, slave.FlashedFiles[2]);
            // Progress reports use each file's size as Max: 100 for the binary and 30 for the data
            // file.
            Assert.Equal(new[] { 100, 30 }, progress.Select(p => p.Max).Distinct());
        }

        [Fact]
        public void ReportsFailureWhenTheSlaveRefuses()
        {
            slave.RunControlRegister = 808;
            slave.SetIdentity("9A2901-A-1", "BOOT", "PUMP", "BOARD");
            // With RefuseFlash set, the failure already shows in FlashInitComplete, its reason
            // names exception 4, and no data is sent or reported.
            slave.RefuseFlash = true;

            AbstractModbusDevice device = FindOne();
            Assert.IsType<Gen4Pump>(device);
            Flash(device, new byte[50], FlashInverter.No);

            Assert.False(result.Success);
            Assert.False(initComplete.Success);
            Assert.Contains("exception 4", result.FailureReason);
            Assert.Empty(progress);
            Assert.Empty(slave.FlashedFiles);
        }
    }
}
