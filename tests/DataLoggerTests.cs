/*
 * Drives the data logger end to end inside a started workbench: tests connect a TCP/IP comms core
 * to a simulated pump, walk the internal-log wizard, use the delete and export pads and the
 * options form, and call ParameterLogController and the parameter data service directly. Field and
 * SetLastLogged reach private controls and fields by reflection, and Message builds wire-format
 * parameter messages. LiveLogger.LogMode is shared static state, so tests that switch it on set it
 * back to Disabled in a finally block or at their end, keeping later tests from logging.
 */
namespace Selronex.Toolkit.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using CommonServiceLocator;
    using ICSharpCode.Core;
    using Selronex.Toolkit.Addins.DataLogger.Delete;
    using Selronex.Toolkit.Addins.DataLogger.Engine;
    using Selronex.Toolkit.Addins.DataLogger.Export;
    using Selronex.Toolkit.Addins.DataLogger.Internal;
    using Selronex.Toolkit.Common.Enumerations;
    using Selronex.Toolkit.DataLogger.DataObjects;
    using Selronex.Toolkit.Interfaces.Services;
    using Selronex.Toolkit.Plf.CommsCore;
    using Selronex.Toolkit.Plf.MessageParser;
    using Selronex.Toolkit.Plf.Services;
    using Selronex.Toolkit.Tests.Feuu;
    using Selronex.Toolkit.Wizard.Ui;
    using Xunit;

    public class DataLoggerTests
    {
        /// <summary>A device generation that no shipped description has: its values are stored raw.</summary>
        private const int Generation = 99;

        /// <summary>
        /// Offset added to each parameter id in Message and also passed as the message's base, so
        /// Message(5, ...) writes id 205 on the wire.
        /// </summary>
        private const int BaseParameterId = 200;

        [Fact]
        public void NormalModeLogsTheSimulatedPumpsParameters()
        {
            // One free end point serves both the simulated pump and the TCP/IP comms core, so the
            // core connects to that pump.
            string endPoint = TestProgram.FreeEndPoint();
            using (Workbench workbench = TestProgram.Start("SimulatedPump=" + endPoint, "CommsCores=TCP/IP|" + endPoint))
            {
                // Logging is switched on before the poll; the finally block turns it off again
                // even when a wait below times out.
                LiveLogger.LogMode = LogMode.Normal;
                var store = ServiceLocator.Current.GetInstance<IParameterDataService>();
                AbstractCommsCore core = CommsCores.GetItemByIndex(0);
                try
                {
                    // The logger takes up a device on its first value, as when a pad shows one.
                    UiWait.Until(() => core.SystemSerialNumberMonitor.SerialNumberSanitised.Length > 0, 20, "the system serial number");
                    core.PollForParameter(SimulatedPump.SimulatedPump.BaseParameterId + 10);
                    // Waits up to 30 seconds for any set to hold at least five values logged from
                    // the PC.
                    UiWait.Until(() => store.GetLoggerDataBySerialNumbers().Any(s => s.LogFromPCCount >= 5), 30, "five logged values");
                }
                finally
                {
                    LiveLogger.LogMode = LogMode.Disabled;
                }

                // The set with PC-logged values is the one the logger created for the pump.
                LoggerDeviceData set = store.GetLoggerDataBySerialNumbers().First(s => s.LogFromPCCount > 0);
                Assert.Equal("PC logs", set.Name);
                Assert.Equal("SP0001234", set.TrimmedSystemSerialNumber);
                Assert.Equal(SimulatedPump.SimulatedPump.Generation, set.Generation);
                Assert.NotEmpty(store.GetTabularDisplayData(set));
            }
        }

        [Fact]
        public void InternalLogWizardStoresThePumpsDownloadedLog()
        {
            string endPoint = TestProgram.FreeEndPoint();
            using (Workbench workbench = TestProgram.Start("SimulatedPump=" + endPoint, "CommsCores=TCP/IP|" + endPoint))
            {
                var store = ServiceLocator.Current.GetInstance<IParameterDataService>();
                AbstractCommsCore core = CommsCores.GetItemByIndex(0);
                UiWait.Until(() => core.SystemSerialNumberMonitor.SerialNumberSanitised.Length > 0, 20, "the system serial number");
                workbench.Show();
                // The wizard sheet is reached through the private panel field of the pad and the
                // sheet field of that panel.
                var pad = (InternalLogPad)workbench.ShowPad(typeof(InternalLogPad));
                var sheet = Field<WizardSheet>(Field<InternalLogPanel>(pad, "internalLogPanel1"), "wizardSheet1");
                // Waits up to 60 seconds for Next to be enabled on the current page, presses it,
                // then allows 1 second for the named page to become active; any other page fails
                // the wait.
                Action<string> nextTo = page =>
                {
                    UiWait.Until(() => Field<Button>(sheet, "nextButton").Enabled, 60, "Next on " + sheet.ActivePage.Name);
                    sheet.PressButton(WizardButtons.Next);
                    UiWait.Until(() => sheet.ActivePage.Name == page, 1, page);
                };

                nextTo("WizardLogDetails");
                Field<TextBox>(sheet.ActivePage, "textBoxLogName").Text = "Pump download";
                nextTo("WizardWaiting");
                nextTo("WizardK70Gather");
                // The log list fills in while the pump is read, so Next is awaited before the
                // summaries are touched.
                UiWait.Until(() => Field<Button>(sheet, "nextButton").Enabled, 30, "Next on the log list");
                var summaries = Field<System.ComponentModel.BindingList<DeviceLogSummary>>(sheet.ActivePage, "logSummaries");
                // Single throws unless exactly one Standard log is listed; only that log is
                // selected for download.
                summaries.Single(l => l.Identity == LogIdentity.Standard).Selected = true;
                // Pressed directly because the page after the list has no name checked here;
                // nextTo then waits for that page's Next before expecting WizardComplete.
                sheet.PressButton(WizardButtons.Next);
                nextTo("WizardComplete");

                // The entries read are stored as they are taken from the queue, which may run on after the read ends.
                UiWait.Until(() => store.GetLoggerDataBySerialNumbers().Any(s => s.LogFromInternalCount == SimulatedPump.SimulatedPump.LoggedRecords), 10, "the stored log entries");
                // Single also checks that no other set exists, since log mode is never switched on
                // in this test and nothing is logged from the PC.
                LoggerDeviceData set = store.GetLoggerDataBySerialNumbers().Single();
                Assert.Equal("Pump download", set.Name);
                Assert.Equal(SimulatedPump.SimulatedPump.LoggedRecords, set.LogFromInternalCount);
                Assert.Equal(0, set.LogFromPCCount);
                // The third argument is a precision, so the first stored value must equal 100 to
                // one decimal place.
                Assert.Equal(100, store.GetTabularDisplayData(set).First().Value, 1);
            }
        }

        [Fact]
        public void DeletePadDeletesTheSelectedSetAndKeepsTheOther()
        {
            using (Workbench workbench = TestProgram.Start())
            {
                var store = ServiceLocator.Current.GetInstance<IParameterDataService>();
                // Two sets: 1111L with two values and 2222L with one.
                Seed(store, "1111L", 1, 2);
                Seed(store, "2222L", 3);
                ((ServiceContainer)ServiceLocator.Current).RegisterInstance<IMessageService>(new AnsweringMessageService());
                // Intensive mode lets the pad list the sets while Delete stays disabled.
                LiveLogger.LogMode = LogMode.Intensive;
                try
                {
                    workbench.Show();
                    var pad = (DataLoggerDeletePad)workbench.ShowPad(typeof(DataLoggerDeletePad));
                    var grid = Field<DataGridView>(pad, "dataGridViewSetList");
                    // Deleting waits for the normal log mode, also once the sets are listed.
                    UiWait.Until(() => grid.Rows.Count == 2 && Field<Label>(pad, "labelSelect").Text.StartsWith("Select"), 10, "the two sets");
                    Assert.False(Field<Button>(pad, "buttonDelete").Enabled);
                    LiveLogger.LogMode = LogMode.Normal;
                    // Checked with no wait, so the pad is expected to enable Delete as soon as the
                    // mode changes.
                    Assert.True(Field<Button>(pad, "buttonDelete").Enabled);

                    // The first row is the 1111L set, as the final assertion shows only 2222L
                    // remains.
                    grid.Rows[0].Selected = true;
                    Field<Button>(pad, "buttonDelete").PerformClick();

                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal(new[] { "2222L" }, store.GetLoggerDataBySerialNumbers().Select(s => s.SystemSerialNumber));
                }
                finally
                {
                    LiveLogger.LogMode = LogMode.Disabled;
                }
            }
        }

        [Fact]
        public void ExportPadWritesTheLoggedValuesOfTheChosenSet()
        {
            using (Workbench workbench = TestProgram.Start())
            {
                var store = ServiceLocator.Current.GetInstance<IParameterDataService>();
                Seed(store, "1111L", 1);
                Seed(store, "2222L", 17, 42);
                var pad = (DataLoggerExportPad)workbench.ShowPad(typeof(DataLoggerExportPad));
                pad.SelectedSet = pad.Sets.Single(s => s.SystemSerialNumber == "2222L");
                string file = Path.Combine(TestProgram.NewFolder(), "export.tsv");

                pad.Export(file, 1);

                // Skip(1) drops the header line.
                string[] rows = File.ReadAllLines(file).Skip(1).ToArray();
                // The sixth tab-separated column holds the values, in the order they were seeded.
                Assert.Equal(new[] { "17", "42" }, rows.Select(r => r.Split('\t')[5]));
                // Cutting off the first column leaves the serial at the start of the second; any
                // row of 1111L fails here.
                Assert.All(rows, r => Assert.StartsWith("2222L\t", r.Substring(r.IndexOf('\t') + 1)));
            }
        }

        [Fact]
        public void OptionsFormSetsTheModeAndTheIntensiveRate()
        {
            using (Workbench workbench = TestProgram.Start())
            using (var form = new OptionsForm())
            {
                LiveLogger.LogMode = LogMode.Disabled;
                form.Show();
                Field<ComboBox>(form, "comboBoxLogMode").SelectedItem = LogMode.Intensive;
                Field<NumericUpDown>(form, "numericUpDownIntensiveRate").Value = 12;

                Field<Button>(form, "buttonOk").PerformClick();

                Assert.Equal(LogMode.Intensive, LiveLogger.LogMode);
                // The mode is stored as the number 2 for Intensive; the default arguments only
                // apply if the key is absent.
                Assert.Equal(2, PropertyService.Get("LiveLoggerMode", 0));
                Assert.Equal(12, PropertyService.Get("ParameterLogController.IntensiveRate", 5));
                LiveLogger.LogMode = LogMode.Disabled;
            }
        }

        [Fact]
        public void ControllerLogsFirstValueThenOnlySignificantDeltasAndPriorityChanges()
        {
            using (Workbench workbench = TestProgram.Start())
            using (var core = new Plf.TcpIp.CommsCore.TcpIpCore())
            {
                var store = ServiceLocator.Current.GetInstance<IParameterDataService>();
                // AddSystem returns the id under which values are logged.
                int system = store.AddSystem("1111L", "PC logs", string.Empty, DateTime.Now);
                LiveLogger.LogMode = LogMode.Normal;
                var controller = new ParameterLogController(5, -1, 2, 10);
                try
                {
                    // Traced: 100 is the first value and is logged; 102 differs by 2 from the last
                    // logged 100 and is not; 103 differs by 3 and is; the same 103 at priority 2
                    // is logged for the priority change; id 6 is not this controller's parameter
                    // 5.
                    Assert.True(controller.ReceiveUpdate(core, system, Message(5, 100)));
                    Assert.False(controller.ReceiveUpdate(core, system, Message(5, 102)));
                    Assert.True(controller.ReceiveUpdate(core, system, Message(5, 103)));
                    Assert.True(controller.ReceiveUpdate(core, system, Message(5, 103, priority: 2)));
                    Assert.False(controller.ReceiveUpdate(core, system, Message(6, 500)));
                }
                finally
                {
                    LiveLogger.LogMode = LogMode.Disabled;
                }

                // The three updates answered true are the three values stored.
                Assert.Equal(3, store.GetLoggerDataBySerialNumbers().Single().LogFromPCCount);
            }
        }

        [Fact]
        public void ControllerRelogsAfterAnHourAndTheRelativeDeltaOfLargeValues()
        {
            using (Workbench workbench = TestProgram.Start())
            {
                var controller = new ParameterLogController(5, -1, 1000, 10);
                // 1050 and 1200 differ from 1000 by 50 and 200, both below the third constructor
                // argument 1000, so only the relative change (5% against 20%) separates them.
                SetLastLogged(controller, DateTime.Now.AddMinutes(-30), 1000);
                Assert.False(controller.NeedToLog(Message(5, 1050), false));
                Assert.True(controller.NeedToLog(Message(5, 1200), false));

                // Logged 61 minutes ago, an unchanged value is logged again.
                SetLastLogged(controller, DateTime.Now.AddMinutes(-61), 1000);
                Assert.True(controller.NeedToLog(Message(5, 1000), false));
            }
        }

        [Fact]
        public void IntensiveModeLogsEveryChangeAndUnchangedValuesAfterTheRate()
        {
            using (Workbench workbench = TestProgram.Start())
            {
                PropertyService.Set("ParameterLogController.IntensiveRate", 5);
                var controller = new ParameterLogController(5, -1, 1000, 10);
                // The stored rate of 5 pairs with the timestamps below: 4 minutes after the last
                // log is too soon, 6 minutes is late enough.
                DateTime last = DateTime.Now.AddMinutes(-1);
                SetLastLogged(controller, last, 100);

                // In intensive mode a change of 1 is logged even with the third argument at 1000.
                Assert.True(controller.NeedToLog(Message(5, 101), true));
                Assert.False(controller.NeedToLog(Message(5, 100, timestamp: last.AddMinutes(4)), true));
                Assert.True(controller.NeedToLog(Message(5, 100, timestamp: last.AddMinutes(6)), true));
            }
        }

        [Fact]
        public void OutOfRangeIntensiveRateIsResetToFive()
        {
            using (Workbench workbench = TestProgram.Start())
            {
                // 61 lies just outside the accepted range.
                PropertyService.Set("ParameterLogController.IntensiveRate", 61);

                // Built only for its constructor, which is expected to write 5 back to the
                // property.
                new ParameterLogController(5, -1, 0, 10);

                Assert.Equal(5, PropertyService.Get("ParameterLogController.IntensiveRate", 0));
            }
        }

        [Fact]
        public void StoreRefusesSystemsWithoutSerialAndValuesOfUnknownSystems()
        {
            using (Workbench workbench = TestProgram.Start())
            {
                var store = ServiceLocator.Current.GetInstance<IParameterDataService>();

                // An empty serial gives -1 rather than a system id.
                Assert.Equal(-1, store.AddSystem(string.Empty, "PC logs", string.Empty, DateTime.Now));
                // 12345 is no id returned by AddSystem, so logging to it throws.
                Assert.Throws<InvalidOperationException>(() => store.LogParameter(null, 12345, Message(5, 1), false, LogIdentity.PnCLogId));
                Assert.Empty(store.GetLoggerDataBySerialNumbers());
            }
        }

        [Fact]
        public void StoreThatCannotOpenItsFileReportsMinusOne()
        {
            // Pointing the database setting at a folder rather than a file leaves the store unable
            // to open it.
            string folder = TestProgram.NewFolder();
            using (Workbench workbench = TestProgram.Start("DataLoggerDatabase=" + folder))
            {
                var store = ServiceLocator.Current.GetInstance<IParameterDataService>();

                Assert.Equal(-1, store.AddSystem("1111L", "PC logs", string.Empty, DateTime.Now));
            }
        }

        private static void Seed(IParameterDataService store, string serial, params int[] values)
        {
            // Each value is logged as parameter 5 of the new system, with no comms core.
            int system = store.AddSystem(serial, "PC logs", string.Empty, DateTime.Now);
            foreach (int value in values)
            {
                store.LogParameter(null, system, Message(5, value), false, LogIdentity.PnCLogId);
            }
        }

        /// <summary>A parameter message as a device sends it: id with offset, priority, seconds, value.</summary>
        private static ParameterMessage Message(int parameterId, int value, int priority = 0, DateTime? timestamp = null)
        {
            var data = new byte[9];
            WireFormat.WriteUInt16(data, 0, BaseParameterId + parameterId);
            data[2] = (byte)priority;
            // Seconds since the Unix epoch in UTC; with no timestamp the field stays 0.
            long seconds = timestamp == null ? 0 : (long)(timestamp.Value.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            WireFormat.Write(data, 3, 4, seconds);
            WireFormat.WriteUInt16(data, 7, value);
            return new ParameterMessage(BaseParameterId, Generation, data, null);
        }

        private static void SetLastLogged(ParameterLogController controller, DateTime at, double value)
        {
            // Makes the controller act as if it last logged the value at the given time with
            // priority 0; a renamed private field makes GetField return null and SetValue throw.
            typeof(ParameterLogController).GetField("lastLoggedAt", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(controller, at);
            typeof(ParameterLogController).GetField("lastLoggedValue", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(controller, value);
            typeof(ParameterLogController).GetField("lastLoggedPriority", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(controller, 0);
        }

        private static T Field<T>(object owner, string name)
        {
            // Only instance non-public fields declared on the runtime type itself are found; a
            // missing name throws NullReferenceException and a wrong T throws
            // InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }


        /// <summary>Answers yes to every question, so the pads' confirmations go on.</summary>
        private sealed class AnsweringMessageService : IMessageService
        {
            /// <summary>
            /// Message shown are dropped so no dialog blocks the test.
            /// </summary>
            public bool AskQuestion(string question, string caption) => true;

            public void ShowMessage(string message, string caption)
            {
            }
        }
    }
}
