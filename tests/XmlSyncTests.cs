/*
 * Runs the XML sync wizard and the user configuration model against a SyncServiceStandIn, which
 * serves files from a temporary folder on a free local port. Served builds that folder with every
 * file stamped at ServiceTime, and Local writes a file with a chosen write time. TestProgram.Start
 * gets the service address as an extra setting, so after a run the wizard's repository folder can
 * be compared with the served folder. OpenWizard opens the sync pad and waits for its start page
 * before a test presses Next.
 */
namespace Selronex.Toolkit.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Selronex.Toolkit.Addins.XmlSync;
    using Selronex.Toolkit.Addins.XmlSync.Helper;
    using Selronex.Toolkit.Common;
    using Selronex.Toolkit.Logging;
    using Selronex.Toolkit.Modules.UserConfiguration;
    using Selronex.Toolkit.Tests.Feuu;
    using Selronex.Toolkit.Wizard.Ui;
    using Selronex.Toolkit.XmlSyncService;
    using Xunit;

    public class XmlSyncTests
    {
        /// <summary>
        /// A fixed UTC time, so that served and local files can be given equal or older write
        /// times.
        /// </summary>
        private static readonly DateTime ServiceTime = new DateTime(2026, 3, 1, 12, 0, 0, DateTimeKind.Utc);

        [Fact]
        public void WizardFetchesNewAndChangedFilesAndLeavesTheEqualOne()
        {
            // Each tuple is a subfolder, a file name and the file's text, and an empty subfolder
            // puts the file at the folder root.
            string served = Served(("Pumps", "New.xml", "<New />"), ("Pumps", "Changed.xml", "<Changed v='2' />"), ("", "Equal.exml", "<Equal />"));
            int port = TestProgram.FreePort();
            using (new SyncServiceStandIn(served, port))
            using (Workbench workbench = TestProgram.Start("SyncEndPoint.xml.Internal=" + Address(port)))
            {
                string repo = SystemConfigProvider.Instance[SystemConfigProvider.SystemSetting.ExmlRepoFolder];
                // The local copy is a day older and has other text, so it counts as changed and is
                // fetched.
                Local(repo, "Pumps", "Changed.xml", "<Changed v='1' />", ServiceTime.AddDays(-1));
                // This copy has the same write time but different text. It is reported Same and
                // kept, so a text difference alone does not trigger a fetch.
                Local(repo, "", "Equal.exml", "<Equal local='kept' />", ServiceTime);

                WizardSheet sheet = OpenWizard(workbench);
                sheet.PressButton(WizardButtons.Next);
                UiWait.Until(() => sheet.ActivePage is WizardCompletePage, 30, "the complete page");

                Assert.Equal("<New />", File.ReadAllText(Path.Combine(repo, "Pumps", "New.xml")));
                Assert.Equal("<Changed v='2' />", File.ReadAllText(Path.Combine(repo, "Pumps", "Changed.xml")));
                Assert.Equal("<Equal local='kept' />", File.ReadAllText(Path.Combine(repo, "Equal.exml")));
                // Cell 1 holds the file name and cell 6 holds its sync status.
                var rows = UiWait.Find<DataGridView>(sheet, "dataGridViewFiles").Rows.Cast<DataGridViewRow>()
                    .ToDictionary(r => (string)r.Cells[1].Value, r => r.Cells[6].Value);
                Assert.Equal(XMLFileInfo.SyncStatus.Server_Only, rows["New.xml"]);
                Assert.Equal(XMLFileInfo.SyncStatus.Different, rows["Changed.xml"]);
                Assert.Equal(XMLFileInfo.SyncStatus.Same, rows["Equal.exml"]);
                Assert.True(File.Exists(Path.Combine(repo, XmlSynchCheckLastUpdate.FileName)));
            }
        }

        [Fact]
        public void AFileThatFailsLeavesTheOthersFetchedAndRetrySyncsIt()
        {
            string served = Served(("", "Good.xml", "<Good />"));
            // Broken.xml is made with the ln command, so this test needs a system that has ln.
            string broken = Path.Combine(served, "Broken.xml");
            // A link to nothing: the service lists it but cannot read it.
            Process.Start("ln", "-s " + Path.Combine(served, "nowhere") + " " + broken).WaitForExit();
            int port = TestProgram.FreePort();
            using (new SyncServiceStandIn(served, port))
            using (Workbench workbench = TestProgram.Start("SyncEndPoint.xml.Internal=" + Address(port)))
            {
                string repo = SystemConfigProvider.Instance[SystemConfigProvider.SystemSetting.ExmlRepoFolder];
                WizardSheet sheet = OpenWizard(workbench);
                sheet.PressButton(WizardButtons.Next);
                // The back button becomes Retry once the run ends with a failure.
                var retry = UiWait.Find<Button>(sheet, "backButton");
                UiWait.Until(() => retry.Text == "Retry" && retry.Enabled, 30, "Retry");

                Assert.True(File.Exists(Path.Combine(repo, "Good.xml")));
                // The failed file leaves no copy behind, and the wizard stays on the sync page.
                Assert.False(File.Exists(Path.Combine(repo, "Broken.xml")));
                Assert.IsType<WizardMiddleSyncXml>(sheet.ActivePage);

                // Replacing the link with a real file lets Retry finish the run.
                File.Delete(broken);
                Local(served, "", "Broken.xml", "<Mended />", ServiceTime);
                retry.PerformClick();
                UiWait.Until(() => sheet.ActivePage is WizardCompletePage, 30, "the complete page");
                Assert.Equal("<Mended />", File.ReadAllText(Path.Combine(repo, "Broken.xml")));
            }
        }

        [Fact]
        public void ConnectionCheckFailsOverToTheNextEndPoint()
        {
            string served = Served(("", "A.xml", "<A />"));
            // Nothing listens on the first port, so the internal end point fails and the external
            // one has to be used.
            int down = TestProgram.FreePort();
            int up = TestProgram.FreePort();
            using (new SyncServiceStandIn(served, up))
            using (Workbench workbench = TestProgram.Start("SyncEndPoint.xml.Internal=" + Address(down), "SyncEndPoint.xml.External=" + Address(up)))
            {
                WizardSheet sheet = OpenWizard(workbench);
                sheet.PressButton(WizardButtons.Next);
                UiWait.Until(() => sheet.ActivePage is WizardCompletePage, 40, "the complete page");

                // The panel reports the address it ended up using.
                Assert.Equal(Address(up), UiWait.Find<XMLSyncPanel>(workbench, "xmlSyncPanel1").RemoteAddress);
            }
        }

        [Fact]
        public void UserConfigurationAppliesASettingAndChecksItsEndPoint()
        {
            int up = TestProgram.FreePort();
            string folder = TestProgram.NewFolder();
            string settings = Path.Combine(folder, "test.settings");
            File.WriteAllLines(settings, new[]
            {
                "UserConfigFile=" + Path.Combine(folder, "user", "user.settings"),
                "UserConfig.XmlSyncEndpointSelection=Internal",
                "SyncEndPoint.xml.Internal=" + Address(TestProgram.FreePort()),
                "SyncEndPoint.xml.External=" + Address(up),
            });
            var logging = new NlogProvider(Path.Combine(folder, "logs"));
            // The model reads this settings file through its own SystemConfigProvider, not through
            // the program-wide instance.
            var model = new UserConfigurationModel(new SystemConfigProvider(settings), logging);
            string changed = null;
            model.PropertyChanged += (s, e) => changed = e.PropertyName;

            using (new SyncServiceStandIn(TestProgram.NewFolder(), up))
            {
                Assert.False(model.IsEndPointResponding("xml"));
                model.XmlSyncEndpointSelection = "External";
                Assert.True(model.IsEndPointResponding("xml"));
            }

            // Apply keeps the selection, so a new model built from the same settings file reads
            // External, and PropertyChanged has named the property that changed.
            model.Apply();
            var reread = new UserConfigurationModel(new SystemConfigProvider(settings), logging);
            Assert.Equal("XmlSyncEndpointSelection", changed);
            Assert.Equal("External", reread.XmlSyncEndpointSelection);
        }

        private static WizardSheet OpenWizard(Workbench workbench)
        {
            workbench.Show();
            workbench.ShowPad(typeof(XMLSyncPad));
            var sheet = UiWait.Find<WizardSheet>(workbench, "wizardSheet1");
            // Waits up to 10 seconds for the sheet to show its start page.
            UiWait.Until(() => sheet.ActivePage is WizardStartPage, 10, "the start page");
            return sheet;
        }

        private static string Served(params (string Directory, string File, string Text)[] files)
        {
            string folder = TestProgram.NewFolder();
            foreach (var file in files)
            {
                Local(folder, file.Directory, file.File, file.Text, ServiceTime);
            }

            return folder;
        }

        private static void Local(string root, string directory, string file, string text, DateTime time)
        {
            string path = Path.Combine(root, directory, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            // The write time is set after the text is written, since writing the file would
            // replace it.
            File.SetLastWriteTimeUtc(path, time);
        }

        /// <summary>
        /// Builds the service URL for a port on the loopback address.
        /// </summary>
        private static string Address(int port) => "http://127.0.0.1:" + port + "/XmlSync/ServiceNew.asmx";


    }
}
