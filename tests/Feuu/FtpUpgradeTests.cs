/*
 * Runs the FEUU add-in's FTP upgrade wizards end to end. K70Image builds a firmware image whose
 * CRC matches its payload, StartWithPump starts the program on a TCP/IP core and waits for the
 * device, CatalogueSeed puts the firmware into the catalogue, and Next steps the wizard one page
 * at a time. Two tests check what lands in the folder of a LocalFtpServer; the third checks that a
 * pad with no FTP server to reach shows the error and still enables Next. The catalogue is seeded
 * only after the program has started.
 */
namespace Selronex.Toolkit.Tests.Feuu
{
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Selronex.Toolkit.Addins.Feuu;
    using Selronex.Toolkit.Addins.Feuu.FtpUpgrade;
    using Selronex.Toolkit.Plf.CommsCore;
    using Selronex.Toolkit.Wizard.Ui;
    using Xunit;

    /// <summary>
    /// The FTP jobs of the FEUU add-in against the local FTP server and the simulated pump (a
    /// controller of generation 42 on a TCP/IP core named 127.0.0.1:port).
    /// </summary>
    public class FtpUpgradeTests
    {
        /// <summary>A K70 image: payload length (hex text) at 9, the payload's CRC-32 at length + 24, the payload from length + 64.</summary>
        public static byte[] K70Image(int payloadLength)
        {
            // The cast to byte wraps i * 13 at 256, giving a repeating pattern.
            byte[] payload = Enumerable.Range(0, payloadLength).Select(i => (byte)(i * 13)).ToArray();
            // For example, a 300-byte payload makes a 380-byte image, with 16 + 64 bytes in front
            // of the payload.
            var image = new byte[16 + 64 + payload.Length];
            // The text "010" read as hex is 16, so the summary's offsets become 16 + 24 = 40 for
            // the CRC and 16 + 64 = 80 for the payload, matching the indices below.
            System.Text.Encoding.ASCII.GetBytes("010").CopyTo(image, 9);
            ulong crc = new Tako.CRC.CRCManager().CreateCRCProvider(Tako.CRC.EnumCRCProvider.CRC32).GetCRC(payload).CrcDecimal;
            // The 32-bit CRC is written most significant byte first into bytes 40 to 43.
            image[40] = (byte)(crc >> 24);
            image[41] = (byte)(crc >> 16);
            image[42] = (byte)(crc >> 8);
            image[43] = (byte)crc;
            payload.CopyTo(image, 80);
            return image;
        }

        /// <summary>Starts the program with a TCP/IP core on endPoint (the FTP accounts of the shipped settings, and the settings given) and waits for the pump there.</summary>
        public static Workbench StartWithPump(string endPoint, params string[] settings)
        {
            string[] ftpAccounts = { "DeviceFtpUser=root", "DeviceFtpPassword=<device-ftp-password>", "FlashFtpUser=<FTP_USER>", "FlashFtpPassword=<FTP_PASSWORD>" };
            Workbench workbench = TestProgram.Start(settings.Concat(ftpAccounts).Concat(new[] { "CommsCores=TCP/IP|" + endPoint }).ToArray());
            workbench.Show();
            // The wait ends when the selected core is the one on endPoint and a device is selected
            // on it.
            UiWait.Until(() => DeviceSelector.SelectedCore != null && DeviceSelector.SelectedCore.Name == endPoint && DeviceSelector.SelectedDevice != null, 20, "the simulated pump");
            return workbench;
        }

        public static void Next(WizardSheet sheet, int seconds = 20)
        {
            Button next = UiWait.Find<Button>(sheet, "nextButton");
            // Next is pressed only once it is enabled, with seconds bounding the wait; DoEvents
            // then processes pending window messages before the caller checks the page.
            UiWait.Until(() => next.Enabled, seconds, "Next on " + sheet.ActivePage.Name);
            sheet.PressButton(WizardButtons.Next);
            Application.DoEvents();
        }

        [Fact]
        public void FtpPadBehindTheCheckUploadsFirmwareAndPlc()
        {
            byte[] firmware = K70Image(300);
            byte[] plc = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            string endPoint = TestProgram.FreeEndPoint();
            using (var ftp = new LocalFtpServer())
            using (Workbench workbench = StartWithPump(endPoint, "SimulatedPump=" + endPoint))
            {
                var labels = workbench.ViewMenu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                // The FTP pads have no View menu items, so the pad is opened with ShowPad.
                Assert.DoesNotContain("FEUU", labels);
                Assert.DoesNotContain("FTP Upgrade", labels);
                CatalogueSeed.Generation(42, "firmware.bin", firmware, "program.cod", plc);

                var pad = (FtpPad)workbench.ShowPad(typeof(FtpPad));
                WizardSheet sheet = UiWait.Find<WizardSheet>(pad, "_wizard");
                // The PLC box being checked shows that the pad has read the seeded firmware and
                // PLC from the catalogue.
                UiWait.Until(() => UiWait.Find<CheckBox>(pad, "_checkBoxUpgradePlc").Checked, 10, "the catalogue's firmware and PLC");
                Assert.Equal("42", UiWait.Find<TextBox>(pad, "_textBoxGeneration").Text);

                Next(sheet);
                Assert.Equal("FtpUpgradingPage", sheet.ActivePage.Name);
                // The firmware upload is followed by the code's 30 s wait for the device to restart.
                Next(sheet, 60);
                // The last Next, from the upgrading page, ends on the completion page.
                Next(sheet, 30);

                Assert.Equal("FtpUpgradeComplete", sheet.ActivePage.Name);
                // The uploaded files must be byte for byte what was seeded, under their catalogue
                // file names.
                Assert.Equal(firmware, File.ReadAllBytes(Path.Combine(ftp.Folder, "firmware.bin")));
                Assert.Equal(plc, File.ReadAllBytes(Path.Combine(ftp.Folder, "program.cod")));
            }
        }

        [Fact]
        public void FtpPadShowsTheErrorAndOffersNextWhenNoFtpServerAnswers()
        {
            // A loopback address of its own for the pump: nothing listens on its port 21 (the
            // tests' FTP server is on 127.0.0.1).
            string endPoint = "127.0.0.2:" + TestProgram.FreePort();
            using (Workbench workbench = StartWithPump(endPoint, "SimulatedPump=" + endPoint))
            {
                CatalogueSeed.Generation(42, "firmware.bin", K70Image(300));
                var pad = (FtpPad)workbench.ShowPad(typeof(FtpPad));
                WizardSheet sheet = UiWait.Find<WizardSheet>(pad, "_wizard");
                // Only firmware is seeded here, so the test waits for the main upgrade box.
                UiWait.Until(() => UiWait.Find<CheckBox>(pad, "_checkBoxUpgradeMain").Checked, 10, "the catalogue's firmware");

                Next(sheet);
                Assert.Equal("FtpUpgradingPage", sheet.ActivePage.Name);
                // After the connection fails the page enables Next again, and its error label
                // describes the failure.
                UiWait.Until(() => UiWait.Find<Button>(sheet, "nextButton").Enabled, 20, "Next after the error");
                Assert.Contains("connect", UiWait.Find<Label>(sheet.ActivePage, "_error").Text);
            }
        }

        [Fact]
        public void FtpFlashPageUploadsTheDefaultImageAndRebootsThePumpOnce()
        {
            byte[] firmware = K70Image(1000);
            string endPoint = TestProgram.FreeEndPoint();
            using (var ftp = new LocalFtpServer())
            using (var pump = new SimulatedPump.SimulatedPump(endPoint))
            {
                // In this test the pump is started directly, and no SimulatedPump setting is
                // passed to StartWithPump.
                pump.Start();
                using (Workbench workbench = StartWithPump(endPoint))
                {
                    CatalogueSeed.Generation(42, "k70.bin", firmware);

                    var pad = (FEUUPad)workbench.ShowPad(typeof(FEUUPad));
                    WizardSheet sheet = UiWait.Find<WizardSheet>(pad, "wizardSheet1");
                    UiWait.Until(() => sheet.ActivePage != null, 10, "the first page");
                    // The page names checked after each Next pin down the wizard's order, from the
                    // waiting page to the FTP flash page.
                    Next(sheet);
                    Assert.Equal("WizardMiddlePageWaiting", sheet.ActivePage.Name);
                    Next(sheet);
                    Assert.Equal("ChooseWhatToDo", sheet.ActivePage.Name);
                    Next(sheet);
                    Assert.Equal("SoftwareDetails", sheet.ActivePage.Name);
                    Next(sheet);
                    Assert.Equal("WizardMiddlePageFtpFlash", sheet.ActivePage.Name);
                    Next(sheet, 30);

                    Assert.Equal("WizardCompletePage", sheet.ActivePage.Name);
                    Assert.Equal(firmware, File.ReadAllBytes(Path.Combine(ftp.Folder, "k70.bin")));
                    UiWait.Until(() => pump.Commands.Count > 0, 5, "the reboot command");
                    // Comparing an array with the command list checks the whole sequence, so the
                    // pump received exactly one command, the reboot.
                    Assert.Equal(new[] { "200 RebootRequest 0" }, pump.Commands);
                }
            }
        }
    }
}
