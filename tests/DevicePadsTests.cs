namespace Selronex.Toolkit.Tests
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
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
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string endPoint = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            this.pump = new SimulatedPump(endPoint);
            this.pump.Start();
            this.workbench = TestProgram.Start("CommsCores=TCP/IP|" + endPoint);
            this.workbench.Show();
        }

        public void Dispose()
        {
            this.workbench.Dispose();
            this.pump.Dispose();
        }

        [Fact]
        public void PumpControlListsThePumpAndSendsItsCommands()
        {
            var pad = (PumpControlPad)this.OpenFromMenu("Pump Control");
            Assert.True(Until(() => Find<Button>(pad, "buttonIdentify") != null));

            Find<Button>(pad, "buttonIdentify").PerformClick();
            Find<Button>(pad, "button2").PerformClick();

            Assert.Single(pad.Controls.Find("labelSerialSerial", true));
            Assert.Equal("SIM-PUMP", Find<Label>(pad, "labelSerialSerial").Text);
            Assert.True(Until(() => this.pump.Running));
            Assert.Contains("1012 RQ_SET_VALUE 1", this.pump.Commands);
        }

        [Fact]
        public void OverViewShowsTheSelectedPumpsGaugesControlsAndSerialNumber()
        {
            var pad = (OverViewPad)this.OpenFromMenu("OverView");
            var info = Find<ExtraControlInformation>(pad, "extraControlInformation");
            var viewer = Find<Viewer>(pad, "serialNumberViewer");
            bool? anyControlOn = null;
            info.ControlChanged += (s, e) => anyControlOn = e.Flag;

            Assert.True(Until(() => anyControlOn == true && pad.Panel.Gauges[10].Value > 0 && pad.Panel.Gauges[20].Value > 0 && info.Values["gasballast"] == "On"
                && viewer.Rows.Any(r => r.Value == "SP0001234L")));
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
            var view = Find<VacuumLayoutView>(pad, "vacuumLayoutView1");

            Assert.Single(Find<TabPerCore>(pad, "tabPerCore1").CoreControls);
            Assert.True(Until(() => view.Settings != null));
            Assert.Equal(4, view.PumpCells.Count);
            Assert.Single(view.ChamberCells);
            Assert.Single(view.BoosterCells);
            Assert.True(Until(() => view.Controls.Cast<Control>().All(c => c.Visible)));
            Assert.Equal(6, view.Controls.Count);
        }

        [Fact]
        public void PortLayoutShowsTheControllersPorts()
        {
            var pad = this.OpenFromMenu("Port Layout");
            var view = Find<PortLayoutView>(pad, "portLayoutView1");

            Assert.True(Until(() => view.Settings != null));
            Assert.Equal(new[] { 0, 0, 0, 1, 2, 3, -1, -1 }, PortLayoutView.PortGroups(view.Settings));
        }

        [Fact]
        public void TimIoOpensBehindTheCheckWithATabPerDevice()
        {
            Assert.DoesNotContain("TimIO", this.MenuLabels());
            var pad = (TimIOPad)this.workbench.ShowPad(typeof(TimIOPad));

            Assert.True(Until(() => Find<Label>(pad, "statusLabel")?.Text.StartsWith("TIM_STATUS_6 SIM-PUMP", StringComparison.Ordinal) == true));
            Assert.Single(pad.Controls.Find("tableLayoutPanel", true));
            var speed = Find<ParameterDisplay>(pad, "parameterDisplay1");
            Assert.StartsWith("900 ", speed.SecondLine);
            Assert.Equal(2, speed.ImageIndex);
            Assert.Equal("TIM_IMAGE_2 Pump speed", speed.FirstLine);
        }

        [Fact]
        public void ZeroSensorsOpensBehindTheCheckAndReadsTheSensors()
        {
            Assert.DoesNotContain("Zero Sensors", this.MenuLabels());
            var pad = (ZeroSensorsPad)this.workbench.ShowPad(typeof(ZeroSensorsPad));

            Assert.True(Until(() => Find<Label>(pad, "statusLabel")?.Text == "Ready"));
            Assert.Single(pad.Controls.Find("groupBox", true));
            Assert.Contains("FS: 1000", Find<TextBox>(pad, "textBox").Lines);
        }

        [Fact]
        public void LayoutsAreEqualOnlyWhenEveryCountOrderAndPortMatch()
        {
            var layout = new LayoutProperties(3, 1, 1, 1, 1, null) { PortsOnController = 8 };

            Assert.True(layout.Equals(new LayoutProperties(3, 1, 1, 1, 1, null) { PortsOnController = 8 }));
            Assert.False(layout.Equals(new LayoutProperties(3, 1, 1, 1, 0, null) { PortsOnController = 8 }));
            Assert.False(layout.Equals(new LayoutProperties(3, 1, 1, 1, 1, null) { PortsOnController = 6 }));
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

                Assert.Same(first, view.Settings);
                Assert.Equal(2, view.PumpCells.Count);
            }
        }

        [Fact]
        public void LayoutCellsShowTheWorstLiveAlertOfTheirCore()
        {
            var counter = new ParameterAlertCounter(null);
            int changes = 0;
            counter.CountsChanged += (s, e) => changes++;
            using (var cell = new AlertStatusPanel())
            {
                cell.LinkCore(null, counter);
                counter.Take(Alert(210, 3));
                Assert.Equal(1, cell.State);
                counter.Take(Alert(211, 1));
                Assert.Equal(2, cell.State);
                counter.Take(Alert(211, 0));
                counter.Take(Alert(211, 0));

                Assert.Equal(1, cell.State);
                Assert.Equal(new[] { 1, 0, 1, 2 }, new[] { counter.CountAllLive, counter.CountLiveAtPriority(1), counter.CountOverAtPriority(1), counter.CountAllAlerts });
                Assert.Equal(3, changes);
            }
        }

        [Fact]
        public void SerialNumbersSortByAnyColumnBothWaysWithBlanksFirst()
        {
            var list = new SortableBindingList<DisplayInfo>
            {
                new DisplayInfo { Device = "B", Value = "2" },
                new DisplayInfo { Device = "C", Value = null },
                new DisplayInfo { Device = "A", Value = "1" },
            };
            PropertyDescriptor value = TypeDescriptor.GetProperties(typeof(DisplayInfo))["Value"];

            ((IBindingList)list).ApplySort(value, ListSortDirection.Ascending);
            Assert.Equal(new[] { "C", "A", "B" }, list.Select(i => i.Device));
            ((IBindingList)list).ApplySort(value, ListSortDirection.Descending);
            Assert.Equal(new[] { "B", "A", "C" }, list.Select(i => i.Device));
            Assert.True(((IBindingList)list).IsSorted);
        }

        [Fact]
        public void LeakRatesAboveTheirLimitsShowWorseImages()
        {
            Assert.Equal(new[] { 0, 1, 1, 2 }, new[] { 10.0, 10.5, 20.0, 20.5 }.Select(TimIoTab.LeakRateImage));
        }

        private static Plf.MessageParser.ParameterMessage Alert(int parameterIdWithOffset, int priority)
        {
            return new Plf.MessageParser.ParameterMessage(200, 42, new byte[] { 0, (byte)parameterIdWithOffset, (byte)priority, 0, 0, 0, 0, 0, 1 }, null);
        }

        private static bool Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }

                Application.DoEvents();
                Thread.Sleep(20);
            }

            return true;
        }

        private static T Find<T>(Control root, string name)
            where T : Control
        {
            return root.Controls.Find(name, true).OfType<T>().FirstOrDefault();
        }

        private string[] MenuLabels()
        {
            return this.workbench.ViewMenu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
        }

        private Control OpenFromMenu(string label)
        {
            this.workbench.ViewMenu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == label).PerformClick();
            return (Control)this.workbench.Tabs.SelectedTab.Controls[0];
        }
    }
}
