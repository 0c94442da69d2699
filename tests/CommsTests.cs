/*
 * Starts the program with a simulated pump and a TCP/IP comms core on the same free local end
 * point, then waits for the pump to be identified. Against that pump it checks the identified
 * device and the device selector's listers, polled values decoded by the description, and the
 * config writer's pass and fail. Each test disposes the returned Workbench through using, so every
 * test starts a fresh program. One theory decodes hand-built raw messages without the program: a
 * two-byte big-endian parameter id, five zero bytes, then the value bytes.
 */
namespace Selronex.Toolkit.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using CommonServiceLocator;
    using Selronex.Toolkit.Plf.CommsCore;
    using Selronex.Toolkit.Plf.Controls;
    using Selronex.Toolkit.Plf.DeviceIdentifier;
    using Selronex.Toolkit.Plf.MessageParser;
    using Xunit;

    /// <summary>
    /// The PLF comms layer, driven by the program over the simulated pump link its settings name.
    /// </summary>
    public class CommsTests
    {
        /// <summary>
        /// Limit for each wait on the simulated link.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);

        /// <summary>Starts the program with a simulated pump and a TCP/IP core to it; returns the core.</summary>
        private static Workbench StartWithPump(out AbstractCommsCore core, out Device device)
        {
            string endPoint = TestProgram.FreeEndPoint();
            // Both settings name the same end point, so the core is registered under that end
            // point as its name. This is why the next line looks the core up by it.
            Workbench workbench = TestProgram.Start("SimulatedPump=" + endPoint, "CommsCores=TCP/IP|" + endPoint);
            core = CommsCores.GetItemByName(endPoint);
            // C# does not let a lambda capture an out parameter, so the core is copied to a local
            // first.
            AbstractCommsCore started = core;
            // SpinUntil returns false when the time runs out, and the assert then fails with the
            // given message.
            Assert.True(SpinWait.SpinUntil(() => started.DeviceIdentifier.Devices.CountIdentified == 1, Wait), "no device identified");
            device = core.DeviceIdentifier.Devices.Single();
            return workbench;
        }

        [Fact]
        public void SimulatedDeviceIsIdentifiedThroughTheCoreTheProgramCreates()
        {
            AbstractCommsCore core;
            Device device;
            using (StartWithPump(out core, out device))
            {
                Assert.IsType<Selronex.Toolkit.Plf.TcpIp.CommsCore.TcpIpCore>(core);
                Assert.True(core.Enabled);
                // The pump reports generation 42 and base parameter id 200. Parameter 210 is
                // therefore its parameter 10, as checked in the next test.
                Assert.Equal(42, device.Generation);
                Assert.Equal(200, device.BaseParameterID);
                Assert.Equal("SIM-PUMP", device.Name);
                Assert.Equal("Standard", device.IdentifiedVariant.ToDictionary()["Model"]);
                Assert.Same(core, CommsCores.GetCoreForDevice(device));

                // The assert right after registering expects the selector to pass an already
                // identified device to a new lister straight away.
                var selector = ServiceLocator.Current.GetInstance<IDeviceSelector>();
                var lister = new RecordingLister();
                selector.RegisterLister(lister);
                Assert.Contains(device, lister.Devices);
                selector.UnregisterLister(lister);
            }
        }

        [Fact]
        public void PollsAreAnsweredAndDecodedByTheDescription()
        {
            AbstractCommsCore core;
            Device device;
            using (StartWithPump(out core, out device))
            {
                ParameterMessage speed = null;
                // The handler keeps the last message for parameter 210 and leaves speed unchanged
                // for replies to any other parameter.
                core.GotParameter += (s, e) => speed = e.Message.ParameterIdWithOffset == 210 ? e.Message : speed;
                core.PollForParameter(210);
                // Waits up to Wait for a reply to parameter 210, configuration 2. The poll that
                // asks for it is given as the last argument.
                ConfigurationMessage mode = core.DeviceIdentifier.AwaitableConfiguration(
                    c => c.ParameterIdWithOffset == 210 && c.ConfigurationId == 2, Wait, () => core.PollForConfiguration(210, 2));

                Assert.True(SpinWait.SpinUntil(() => speed != null, Wait));
                Assert.Equal(10, speed.ParameterIdNoOffset);
                // The comparison allows six decimal places.
                Assert.Equal(900.0, (double)speed.Fields[0].Value, 6);
                // Configuration 2 decodes to two fields, the values 1 and false.
                Assert.Equal(new object[] { 1, false }, mode.Fields.Select(f => (object)f.Value));
            }
        }

        /// <summary>
        /// Worked values: 0x2328 = 9000 × 0.1 = 900; 0x0C80 = 3200 × 0.1 − 274 = 46; 0xFE0C read as
        /// signed is −500 × 0.01 = −5; 0x0102 = 258, left unscaled.
        /// </summary>
        [Theory]
        [InlineData(210, new byte[] { 0x23, 0x28 }, 900.0)]    // SNVT 76: unsigned, resolution 0.1
        [InlineData(213, new byte[] { 0x0C, 0x80 }, 46.0)]     // SNVT 39: unsigned, resolution 0.1, offset -274
        [InlineData(211, new byte[] { 0xFE, 0x0C }, -5.0)]     // SNVT 105: signed, resolution 0.01
        [InlineData(299, new byte[] { 0x01, 0x02 }, 258.0)]    // no such parameter in the description: unscaled
        public void ParameterValueDecodesPerItsSnvt(int parameterId, byte[] value, double expected)
        {
            // For parameter 210, the id bytes are 0x00 0xD2.
            byte[] raw = new byte[] { (byte)(parameterId >> 8), (byte)parameterId, 0, 0, 0, 0, 0 }.Concat(value).ToArray();

            // 200 and 42 are the simulated pump's base parameter id and generation, so the
            // description applies without a running pump.
            var message = new ParameterMessage(200, 42, raw, null);

            Assert.Equal(expected, (double)message.Fields[0].Value, 6);
        }

        [Fact]
        public void ConfigWriterPassesOnAGoodWriteAndFailsOnAReadBackMismatch()
        {
            AbstractCommsCore core;
            Device device;
            using (StartWithPump(out core, out device))
            {
                // 1000 is under the pump's limit, so the write passes and reads back as 1000.
                Assert.Equal(SlowResult.Pass, Write(core, "1000"));
                ConfigurationMessage readBack = core.DeviceIdentifier.AwaitableConfiguration(
                    c => c.ParameterIdWithOffset == 210 && c.ConfigurationId == 1, Wait, () => core.PollForConfiguration(210, 1));
                Assert.Equal(1000.0, (double)readBack.Fields[0].Value, 3);

                // The pump holds the setpoint at 1200 Hz, so a higher one reads back otherwise.
                Assert.Equal(SlowResult.Fail, Write(core, "1300"));
            }
        }

        /// <summary>
        /// Writes a setpoint to parameter 210, configuration 1. It waits up to 30 seconds for
        /// Passed or Failed, requires at least one Progress step, and returns the writer's Result.
        /// </summary>
        private static SlowResult Write(AbstractCommsCore core, string setpoint)
        {
            var config = new ConfigurationMessage(42, 210, 1, new Dictionary<string, string> { { "Setpoint", setpoint } }, null);
            // Set by either outcome, so one wait covers both a pass and a fail.
            var done = new ManualResetEventSlim();
            var steps = new List<int>();
            var writer = new ConfigWriter();
            writer.Progress += (s, e) => steps.Add(e.Step);
            writer.Passed += (s, e) => done.Set();
            writer.Failed += (s, e) => done.Set();
            writer.WriteConfig(core, config);
            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            Assert.NotEmpty(steps);
            return writer.Result;
        }

        /// <summary>
        /// Mirrors the selector's calls: a rebuild clears the list, and each add or remove changes
        /// it by one device.
        /// </summary>
        private sealed class RecordingLister : ISelectionLister
        {
            public List<Device> Devices { get; } = new List<Device>();

            public void BeforeRebuildList()
            {
                this.Devices.Clear();
            }

            public void AfterRebuildList()
            {
            }

            public void AddItemsForDevice(AbstractCommsCore core, Device dev)
            {
                this.Devices.Add(dev);
            }

            public void RemoveItemsForDevice(AbstractCommsCore core, Device dev)
            {
                this.Devices.Remove(dev);
            }
        }
    }
}
