/*
 * Drives the device pads of the started program against a simulated pump on a free TCP/IP end
 * point, opening them through the View menu or, for pads absent from that menu, through
 * Workbench.ShowPad. xUnit makes a new instance of the class for each test, so each test gets its
 * own pump and program from the constructor, and both are released in Dispose. The UI tests use
 * UiWait.Until to wait for state that arrives asynchronously before asserting on it. The later
 * tests build layout views, alert counters, sortable lists and leak-rate images directly, without
 * the program.
 */
namespace Selronex.Toolkit.Tests
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Selronex.Toolkit.Addins.ForelineDisplay;
    using Selronex.Toolkit.Addins.OverView;
    using Selronex.Toolkit.Addins.PumpControl;
    using Selronex.Toolkit.Addins.SerialNumberViewer;
    using Selronex.Toolkit.Addins.TimIo;
    using Selronex.Toolkit.Addins.ZeroSensors;
    using Selronex.Toolkit.Plf.Controls;
    using Selronex.Toolkit.SimulatedPump;
    using Selronex.Toolkit.Tests.Feuu;
    using Xunit;

    /// <summary>
    /// The device pads, opened as a user opens them (the View menu, or behind the licence check for
    /// the gated ones) in the program started with a comms core to a simulated pump.
    /// </summary>
    public class DevicePadsTests : IDisposable
    {
        private readonly SimulatedPump pump;

        private readonly Workbench workbench;

        public DevicePadsTests()
        {
            // The pump is already listening when the program starts with a core on the same end
            // point.
            string endPoint = TestProgram.FreeEndPoint();
            this.pump = new SimulatedPump(endPoint);
            this.pump.Start();
            this.workbench = TestProgram.Start("CommsCores=TCP/IP|" + endPoint);
            this.workbench.Show();
        }

        public void Dispose()
        {
            // The program is disposed before the pump, so the pump is still there while the
            // program shuts down.
            this.workbench.Dispose();
            this.pump.Dispose();
        }

        [Fact]
        public void PumpControlListsThePumpAndSendsItsCommands()
        {
            var pad = (PumpControlPad)this.OpenFromMenu("Pump Control");
            // Find returns null until the button exists, so the clicks below wait for the pad to
            // build its controls.
            UiWait.Until(() => UiWait.Find<Button>(pad, "buttonIdentify") != null, 20, "the pad's expected state");

            // Identify is clicked first, then button2; after that the serial label and the pump's
            // command log are checked.
            UiWait.Find<Button>(pad, "buttonIdentify").PerformClick();
            UiWait.Find<Button>(pad, "button2").PerformClick();

            // Controls.Find with true searches nested controls, so this checks that the whole pad
            // has exactly one label of that name.
            Assert.Single(pad.Controls.Find("labelSerialSerial", true));
            Assert.Equal("SIM-PUMP", UiWait.Find<Label>(pad, "labelSerialSerial").Text);
            // Only the first command is awaited; the second is asserted straight after, so it must
            // already be logged by then.
            UiWait.Until(() => this.pump.Commands.Contains("200 DEVICE_ON 0"), 20, "the pad's expected state");
            Assert.Contains("1012 RQ_SET_VALUE 1", this.pump.Commands);
        }

        [Fact]
        public void OverViewShowsTheSelectedPumpsGaugesControlsAndSerialNumber()
        {
            var pad = (OverViewPad)this.OpenFromMenu("OverView");
            var info = UiWait.Find<ExtraControlInformation>(pad, "extraControlInformation");
            var viewer = UiWait.Find<Viewer>(pad, "serialNumberViewer");
            bool? anyControlOn = null;
            // The handler keeps the last flag raised, so a null value means ControlChanged has not
            // fired yet.
            info.ControlChanged += (s, e) => anyControlOn = e.Flag;

            // One wait covers the gauges, the control states and the serial rows together, since
            // each arrives from the pump separately.
            UiWait.Until(() => anyControlOn == true && pad.Panel.Gauges[10].Value > 0 && pad.Panel.Gauges[20].Value > 0 && info.Values["gasballast"] == "On"
                && viewer.Rows.Any(r => r.Value == "SP0001234L"), 20, "the pad's expected state");
            // The third argument asks for precision to six decimal places in the double
            // comparison.
            Assert.Equal(900, pad.Panel.Gauges[10].Value, 6);
            Assert.Equal(4321, pad.Panel.Gauges[20].Value, 6);
            Assert.Equal("On", info.Values["runtilcrash"]);
            Assert.Equal("Off", info.Values["onprocess"]);
            Assert.Equal("On", info.Values["inletpurge"]);
            Assert.True(info.ControlAny);
        }

        [Fact]
        public void VacuumLayoutShowsOneTabPerCoreWithTheLayoutsCells()
        {
            var pad = this.OpenFromMenu("Vacuum Layout");
            var view = UiWait.Find<VacuumLayoutView>(pad, "vacuumLayoutView1");

            // There is one tab per core, and the program was started with a single core.
            Assert.Single(UiWait.Find<TabPerCore>(pad, "tabPerCore1").CoreControls);
            UiWait.Until(() => view.Settings != null, 20, "the pad's expected state");
            Assert.Equal(4, view.PumpCells.Count);
            Assert.Single(view.ChamberCells);
            Assert.Single(view.BoosterCells);
            // Controls are counted only once all are visible; the six match the four pump cells,
            // one chamber cell and one booster cell above.
            UiWait.Until(() => view.Controls.Cast<Control>().All(c => c.Visible), 20, "the pad's expected state");
            Assert.Equal(6, view.Controls.Count);
        }

        [Fact]
        public void PortLayoutShowsTheControllersPorts()
        {
            var pad = this.OpenFromMenu("Port Layout");
            var view = UiWait.Find<PortLayoutView>(pad, "portLayoutView1");

            UiWait.Until(() => view.Settings != null, 20, "the pad's expected state");
            // PortGroups is static and works from the settings alone, giving eight values for
            // these settings.
            Assert.Equal(new[] { 0, 0, 0, 1, 2, 3, -1, -1 }, PortLayoutView.PortGroups(view.Settings));
        }

        [Fact]
        public void TimIoOpensBehindTheCheckWithATabPerDevice()
        {
            // Gated pads have no View menu item, so the pad is opened directly with ShowPad.
            Assert.DoesNotContain("TimIO", this.MenuLabels());
            var pad = (TimIOPad)this.workbench.ShowPad(typeof(TimIOPad));

            // The ?. lets the wait run before the label exists, and == true turns that null into
            // false.
            UiWait.Until(() => UiWait.Find<Label>(pad, "statusLabel")?.Text.StartsWith("TIM_STATUS_6 SIM-PUMP", StringComparison.Ordinal) == true, 20, "the pad's expected state");
            Assert.Single(pad.Controls.Find("tableLayoutPanel", true));
            var speed = UiWait.Find<ParameterDisplay>(pad, "parameterDisplay1");
            Assert.StartsWith("900 ", speed.SecondLine);
            Assert.Equal(2, speed.ImageIndex);
            Assert.Equal("TIM_IMAGE_2 Pump speed", speed.FirstLine);
        }

        [Fact]
        public void ZeroSensorsOpensBehindTheCheckAndReadsTheSensors()
        {
            Assert.DoesNotContain("Zero Sensors", this.MenuLabels());
            var pad = (ZeroSensorsPad)this.workbench.ShowPad(typeof(ZeroSensorsPad));

            UiWait.Until(() => UiWait.Find<Label>(pad, "statusLabel")?.Text == "Ready", 20, "the pad's expected state");
            Assert.Single(pad.Controls.Find("groupBox", true));
            // Lines splits the text box into lines, so the reading must be one whole line equal to
            // the string.
            Assert.Contains("FS: 1000", UiWait.Find<TextBox>(pad, "textBox").Lines);
        }

        [Fact]
        public void LayoutsAreEqualOnlyWhenEveryCountOrderAndPortMatch()
        {
            // The same five counts and eight ports are reused below, with each copy changing one
            // value.
            var layout = new LayoutProperties(3, 1, 1, 1, 1, null) { PortsOnController = 8 };

            Assert.True(layout.Equals(new LayoutProperties(3, 1, 1, 1, 1, null) { PortsOnController = 8 }));
            Assert.False(layout.Equals(new LayoutProperties(3, 1, 1, 1, 0, null) { PortsOnController = 8 }));
            Assert.False(layout.Equals(new LayoutProperties(3, 1, 1, 1, 1, null) { PortsOnController = 6 }));
            // The cast picks the Equals overload that takes a LayoutProperties, which must return
            // false for null.
            Assert.False(layout.Equals((LayoutProperties)null));
            Assert.Equal(6, layout.TotalPortsInUse);
        }

        [Fact]
        public void VacuumLayoutRefusesALayoutNeedingMorePortsThanTheController()
        {
            using (var view = new VacuumLayoutView())
            {
                var first = new LayoutProperties(2, 0, 0, 0, 0, null) { PortsOnController = 4 };
                view.Settings = first;
                view.Settings = new LayoutProperties(4, 1, 0, 0, 0, null) { PortsOnController = 8 };

                // Assert.Same checks that the very same instance is kept, not an equal one: the
                // refused assignment leaves Settings and its two pump cells as they were.
                Assert.Same(first, view.Settings);
                Assert.Equal(2, view.PumpCells.Count);
            }
        }

        [Fact]
        public void VacuumLayoutGivesBoostersAndChambersTheirOwnCells()
        {
            using (var view = new VacuumLayoutView())
            {
                view.Settings = new LayoutProperties(1, 0, 2, 1, 0, null) { PortsOnController = 8 };

                // Cells are compared by image type and in order, so both the number of cells and
                // the kind of each are checked.
                Assert.Equal(new[] { VacImageType.ImageProximtyBooster, VacImageType.ImageProximtyBooster }, view.BoosterCells.Select(c => c.VacPumpType).ToArray());
                Assert.Equal(new[] { VacImageType.ImageDrypumpEquasys }, view.ChamberCells.Select(c => c.VacPumpType).ToArray());
            }
        }

        [Fact]
        public void LayoutCellsShowTheWorstLiveAlertOfTheirCore()
        {
            // The counter is built with null and is fed messages directly through Take.
            var counter = new ParameterAlertCounter(null);
            int changes = 0;
            counter.CountsChanged += (s, e) => changes++;
            using (var cell = new AlertStatusPanel())
            {
                // Linking the cell to the counter is what drives the cell's State as alerts
                // arrive.
                cell.LinkCore(null, counter);
                // Parameter 210 at priority 3 puts the cell in State 1; parameter 211 at priority
                // 1 then raises it to 2.
                counter.Take(Alert(210, 3));
                Assert.Equal(1, cell.State);
                counter.Take(Alert(211, 1));
                Assert.Equal(2, cell.State);
                // Sending 211 at priority 0 twice returns the cell to State 1, which comes from
                // parameter 210.
                counter.Take(Alert(211, 0));
                counter.Take(Alert(211, 0));

                Assert.Equal(1, cell.State);
                // Trace of the counts: one alert live (210), none live at priority 1, one over
                // priority 1, and two alerts in all, although four messages were taken.
                Assert.Equal(new[] { 1, 0, 1, 2 }, new[] { counter.CountAllLive, counter.CountLiveAtPriority(1), counter.CountOverAtPriority(1), counter.CountAllAlerts });
                // Four Takes raise CountsChanged three times, so at least one Take did not change
                // the counts.
                Assert.Equal(3, changes);
            }
        }

        [Fact]
        public void SerialNumbersSortByAnyColumnBothWaysWithBlanksFirst()
        {
            // Device names each item so the order can be checked; item C has a null Value.
            var list = new SortableBindingList<DisplayInfo>
            {
                new DisplayInfo { Device = "B", Value = "2" },
                new DisplayInfo { Device = "C", Value = null },
                new DisplayInfo { Device = "A", Value = "1" },
            };
            PropertyDescriptor value = TypeDescriptor.GetProperties(typeof(DisplayInfo))["Value"];

            ((IBindingList)list).ApplySort(value, ListSortDirection.Ascending);
            // Ascending puts the null Value first, then "1" and "2"; descending reverses the
            // order, leaving C last.
            Assert.Equal(new[] { "C", "A", "B" }, list.Select(i => i.Device));
            ((IBindingList)list).ApplySort(value, ListSortDirection.Descending);
            Assert.Equal(new[] { "B", "A", "C" }, list.Select(i => i.Device));
            Assert.True(((IBindingList)list).IsSorted);
        }

        [Fact]
        public void LeakRatesAboveTheirLimitsShowWorseImages()
        {
            // The method group maps each rate to an image index: 10.0 gives 0, 10.5 gives 1, 20.0
            // gives 1 and 20.5 gives 2, so a rate exactly at a limit keeps the lower image.
            Assert.Equal(new[] { 0, 1, 1, 2 }, new[] { 10.0, 10.5, 20.0, 20.5 }.Select(TimIoTab.LeakRateImage));
        }

        private static Plf.MessageParser.ParameterMessage Alert(int parameterIdWithOffset, int priority)
        {
            // The byte cast keeps only the low eight bits of the ID; the ID sits at index 1 of the
            // data and the priority at index 2.
            return new Plf.MessageParser.ParameterMessage(200, 42, new byte[] { 0, (byte)parameterIdWithOffset, (byte)priority, 0, 0, 0, 0, 0, 1 }, null);
        }



        private string[] MenuLabels()
        {
            return this.workbench.ViewMenu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        private Control OpenFromMenu(string label)
        {
            // Single throws unless exactly one item carries the label; the pad is taken as the
            // first control of the tab that is selected after the click.
            this.workbench.ViewMenu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == label).PerformClick();
            return (Control)this.workbench.Tabs.SelectedTab.Controls[0];
        }
    }
}
