/*
 * Drives the FEUU wizard pad end to end over a pseudo-terminal pair. The simulated slave answers
 * at address 2 on one end, and a MainController on the other end is installed as
 * ModbusSingleton.Instance, which the wizard uses as its Modbus line. Each case seeds the
 * catalogue with support software, picks a route by radio button, searches, picks the catalogue
 * row and steps through the pages to the complete page. It then checks that the slave received
 * exactly those bytes.
 */
namespace Selronex.Toolkit.Tests.Feuu
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Selronex.Toolkit.Addins.Feuu;
    using Selronex.Toolkit.Modbus.MainController;
    using Selronex.Toolkit.ModbusSlave;
    using Selronex.Toolkit.Modules.Modbus;
    using Selronex.Toolkit.Wizard.Ui;
    using Xunit;

    /// <summary>
    /// The FEUU wizard, shown behind the check, on a Modbus line to the simulated slave (a Gen4
    /// active pump's support processor or a heater module), which the program's Modbus session
    /// holds.
    /// </summary>
    public sealed class FeuuWizardTests : IDisposable
    {
        private readonly PseudoTerminalPair pair = new PseudoTerminalPair();
        private readonly SimulatedModbusSlave slave;

        public FeuuWizardTests()
        {
            slave = SimulatedModbusSlave.Open(pair.SlaveEnd, 2);
            slave.RunControlRegister = 808;
            // The controller is set in the constructor, so it is in place before any test body
            // opens the pad.
            ModbusSingleton.Instance = new MainController(pair.OpenMasterPort());
        }

        public void Dispose()
        {
            // The static singleton is disposed and cleared before the slave and the pair close, so
            // no later test finds this controller.
            ModbusSingleton.Instance.Dispose();
            ModbusSingleton.Instance = null;
            slave.Dispose();
            pair.Dispose();
        }

        [Theory]
        [InlineData("Support", "9A2901-01-A", "controller", "FlashModbusDevice")]
        [InlineData("HeaterModule", "9A2001-01-A", "heater module", "WizardMiddlePageModbusFlashHeaterModule")]
        public void WalksFromDiscoveryToCompleteFlashingTheSlaveFromTheCatalogue(string route, string identity, string equipment, string flashPage)
        {
            // Each data row pairs a slave identity with the equipment name to seed and the flash
            // page expected on that route.
            slave.SetIdentity(identity, "BOOT 1.0", "PUMP", "BOARD 3");
            // The 700 bytes hold i * 3 truncated to a byte, so the flashed copy can be told apart
            // from the executive image.
            byte[] software = Enumerable.Range(0, 700).Select(i => (byte)(i * 3)).ToArray();
            using (Workbench workbench = TestProgram.Start())
            {
                workbench.Show();
                // The executive firmware is a K70 image from FtpUpgradeTests. The support file is
                // the software above, seeded under the route's equipment name.
                CatalogueSeed.Generation(42, "pump.bin", FtpUpgradeTests.K70Image(16), "support.bin", software, equipment);

                var pad = (FEUUPad)workbench.ShowPad(typeof(FEUUPad));
                WizardSheet sheet = UiWait.Find<WizardSheet>(pad, "wizardSheet1");
                UiWait.Until(() => sheet.ActivePage != null, 10, "the first page");
                UiWait.Find<RadioButton>(sheet, "radioButtonModbus" + route).Checked = true;
                FtpUpgradeTests.Next(sheet);

                Assert.Equal("WizardMiddlePageModbus" + route + "Waiting", sheet.ActivePage.Name);
                // The search runs up to address 3, which covers the slave at address 2.
                UiWait.Find<NumericUpDown>(sheet.ActivePage, "numericUpDownLastAddress").Value = 3;
                UiWait.Find<Button>(sheet.ActivePage, "buttonSearch").PerformClick();
                FtpUpgradeTests.Next(sheet, 30);

                Assert.Equal("WizardMiddlePageChoose" + route, sheet.ActivePage.Name);
                FtpUpgradeTests.Next(sheet);
                Assert.Equal("WizardMiddlePageSelect" + route + "Software", sheet.ActivePage.Name);
                var grid = UiWait.Find<DataGridView>(sheet.ActivePage, "dataGridViewSoftware");
                // The grid fills from the catalogue, so the test waits until the single seeded
                // support entry appears.
                UiWait.Until(() => grid.Rows.Count == 1, 10, "the catalogue's support software");
                // Setting the current cell in row 0 selects that entry for the next page.
                grid.CurrentCell = grid.Rows[0].Cells[1];
                FtpUpgradeTests.Next(sheet);
                Assert.Equal("WizardMiddlePage" + route + "SoftwareDetails", sheet.ActivePage.Name);
                FtpUpgradeTests.Next(sheet);
                Assert.Equal(flashPage, sheet.ActivePage.Name);
                FtpUpgradeTests.Next(sheet, 60);

                Assert.Equal("WizardCompletePage", sheet.ActivePage.Name);
                // One of the files the slave took must match the seeded support bytes exactly.
                Assert.Contains(slave.FlashedFiles.Values, f => f.SequenceEqual(software));
            }
        }
    }
}
