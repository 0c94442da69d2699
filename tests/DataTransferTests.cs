/*
 * Runs the Data Transfer wizard in started workbenches: Transfer fills its first page and moves
 * on, and the tests export a seeded catalogue and an EXML file into a zip package from one
 * workbench, then import it into a second one with an empty repository. The import is checked
 * through the FEUU and FTP pads, which must show the imported firmware. A missing package is
 * expected to be refused on the first page, and a corrupt one to count one exception while the
 * catalogue keeps its single entry.
 */
namespace Selronex.Toolkit.Tests
{
    using System.IO;
    using System.Windows.Forms;
    using Selronex.Toolkit.Addins.Feuu;
    using Selronex.Toolkit.Addins.Feuu.Business;
    using Selronex.Toolkit.Addins.Feuu.FtpUpgrade;
    using Selronex.Toolkit.Addins.ImportExport;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Tests.Feuu;
    using Selronex.Toolkit.Wizard.Ui;
    using Xunit;

    /// <summary>The Data Transfer pad, opened behind its Professional check.</summary>
    public class DataTransferTests
    {
        /// <summary>Fills the pad's first page and presses Next; returns the panel at the page reached.</summary>
        private static ImportExportPanel Transfer(Workbench workbench, string direction, string package, int seconds = 30)
        {
            var pad = (Control)workbench.ShowPad(typeof(ImportExportPad));
            WizardSheet sheet = UiWait.Find<WizardSheet>(pad, "WizardSheet");
            UiWait.Until(() => sheet.ActivePage != null, 10, "the first page");
            UiWait.Find<RadioButton>(sheet, direction).Checked = true;
            UiWait.Find<TextBox>(sheet, "textBoxPackage").Text = package;
            sheet.PressButton(WizardButtons.Next);
            // A refused package leaves the sheet on its first page; only the progress page is
            // waited through, for up to the given seconds.
            if (sheet.ActivePage.Name == "TransferProgressPage")
            {
                FtpUpgradeTests.Next(sheet, seconds);
            }

            // The panel is returned whichever page was reached, so callers check its result.
            return UiWait.Find<ImportExportPanel>(pad, "ImportExportPanel");
        }

        [Fact]
        public void PackageCarriesCatalogueAndExmlIntoAnEmptyProgram()
        {
            string package = Path.Combine(TestProgram.NewFolder(), "package.zip");
            string endPoint = TestProgram.FreeEndPoint();
            using (Workbench exporter = FtpUpgradeTests.StartWithPump(endPoint, "SimulatedPump=" + endPoint))
            {
                // Seeds generation 42 with a firmware image and a program file for the package to
                // carry.
                CatalogueSeed.Generation(42, "firmware.bin", FtpUpgradeTests.K70Image(100), "program.cod", new byte[] { 1, 2, 3 });
                // Written into the exporter's EXML repository so the import can be checked for the
                // same file.
                File.WriteAllText(Path.Combine(SystemConfigProvider.Instance[SystemConfigProvider.SystemSetting.ExmlRepoFolder], "Exml", "made.exml"), "<made/>");
                Assert.Equal(0, Transfer(exporter, "radioButtonExport", package).ExceptionCount);
            }

            // A fresh folder gives the importer an empty EXML repository.
            string emptyRepository = TestProgram.NewFolder();
            endPoint = TestProgram.FreeEndPoint();
            using (Workbench importer = FtpUpgradeTests.StartWithPump(endPoint, "SimulatedPump=" + endPoint, "ExmlRepoFolder=" + emptyRepository))
            {
                // The importer's catalogue must start empty, so anything found later came from the
                // package.
                Assert.Empty(ExecutiveEmbeddedSoftwareBL.GetExecutiveEmbeddedSoftwareList());
                ImportExportPanel panel = Transfer(importer, "radioButtonImport", package);

                Assert.Equal(0, panel.ExceptionCount);
                Assert.Contains("from now on", UiWait.Find<Label>(panel, "labelResult").Text);
                Assert.Equal("<made/>", File.ReadAllText(Path.Combine(emptyRepository, "Exml", "made.exml")));
                var feuu = (FEUUPad)importer.ShowPad(typeof(FEUUPad));
                WizardSheet sheet = UiWait.Find<WizardSheet>(feuu, "wizardSheet1");
                UiWait.Until(() => sheet.ActivePage != null, 10, "the first page");
                // Three Next presses reach SoftwareDetails, which must show the imported firmware
                // name.
                FtpUpgradeTests.Next(sheet);
                FtpUpgradeTests.Next(sheet);
                FtpUpgradeTests.Next(sheet);
                Assert.Equal("SoftwareDetails", sheet.ActivePage.Name);
                Assert.Equal("firmware.bin", UiWait.Find<TextBox>(sheet.ActivePage, "textBoxSoftwareName").Text);
                var ftp = (FtpPad)importer.ShowPad(typeof(FtpPad));
                // The FTP pad loads asynchronously, so the PLC check box is awaited before the
                // software list is counted.
                UiWait.Until(() => UiWait.Find<CheckBox>(ftp, "_checkBoxUpgradePlc").Checked, 10, "the imported firmware and PLC");
                Assert.Equal(1, UiWait.Find<DataGridView>(ftp, "_mainSoftwareList").Rows.Count);
            }
        }

        [Fact]
        public void MissingPackageIsRefusedAndCorruptOneLeavesTheCatalogue()
        {
            string folder = TestProgram.NewFolder();
            string corrupt = Path.Combine(folder, "corrupt.zip");
            File.WriteAllText(corrupt, "not a package");
            using (Workbench workbench = TestProgram.Start())
            {
                workbench.Show();
                CatalogueSeed.Generation(42, "firmware.bin", new byte[] { 1 });

                // The missing file leaves the wizard on its choice page with an error naming the
                // file.
                Transfer(workbench, "radioButtonImport", Path.Combine(folder, "missing.zip"));
                var pad = (Control)workbench.ShowPad(typeof(ImportExportPad));
                Assert.Equal("TransferChoicePage", UiWait.Find<WizardSheet>(pad, "WizardSheet").ActivePage.Name);
                Assert.Contains("missing.zip", UiWait.Find<Label>(pad, "labelError").Text);

                ImportExportPanel panel = Transfer(workbench, "radioButtonImport", corrupt);
                Assert.Equal(1, panel.ExceptionCount);
                Assert.Equal("Exceptions: 1", UiWait.Find<Label>(panel, "labelResult").Text);
                // Single: the catalogue still holds only the seeded generation.
                Assert.Single(ExecutiveEmbeddedSoftwareBL.GetExecutiveEmbeddedSoftwareList());
            }
        }
    }
}
