/*
 * Drives the ConfigHandler pad's Compare and Import/Export forms in the running program, on set
 * files written to new folders under ConfigSetsFolder. The finally blocks delete those folders
 * even when a step fails. Forms are taken from Application.OpenForms and controls are found by
 * name. A folder is chosen by matching the tree node whose Tag holds its full path. Modal wizards
 * are answered through WhenShown, which has to be armed before the click that shows them.
 */
extern alias ConfigHandler;

namespace Selronex.Toolkit.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ConfigHandler::Selronex.Toolkit.Addins.ConfigHandler;
    using Selronex.Toolkit.Tests.Feuu;
    using Xunit;

    public class ConfigHandlerCompareTests
    {
        /// <summary>
        /// Parameter 10, configuration type 1, value 900. Both sets in the compare test hold it, so
        /// its row compares as identical.
        /// </summary>
        private const string Setpoint = "<CfItem PNum='10' CTp='1'><CfEl Name='Setpoint'><Val>900</Val></CfEl></CfItem>";

        [Fact]
        public void CompareShowsTheEqualChangedAndMissingConfigurationsOfTheSetsOfAFolder()
        {
            string folder = NewSetFolder();
            // Set A holds the setpoint, 8760 hours and a label; set B holds the setpoint and 4000
            // hours. This gives three rows: identical, different, and the label, which is only in
            // A.
            WriteSet(Path.Combine(folder, "A.ConfigSet"), Setpoint, Hours(8760), "<CfItem PNum='10' CTp='5'><CfEl Name='Label'><Val>X</Val></CfEl></CfItem>");
            WriteSet(Path.Combine(folder, "B.ConfigSet"), Setpoint, Hours(4000));
            try
            {
                using (Workbench workbench = TestProgram.Start())
                {
                    // ShowPad returns the pad, cast here to Control so its children can be found
                    // by name.
                    var pad = (Control)workbench.ShowPad(typeof(ConfigHandlerPad));
                    UiWait.Find<ToolStrip>(pad, "toolStrip").Items["compareButton"].PerformClick();
                    // Single fails if there is no Compare form open, or more than one.
                    Form form = Application.OpenForms.Cast<Form>().Single(f => f is CompareForm);
                    SelectFolder(form, folder);
                    UiWait.Find<Button>(form, "buttonCompare").PerformClick();

                    var grid = UiWait.Find<DataGridView>(form, "dgv_Compare");
                    // Waits for the rows; the last argument names what was awaited if the wait
                    // fails.
                    UiWait.Until(() => grid.Rows.Count == 3, 20, "the comparison rows");
                    // Each row is its cells joined by spaces. The label row has a double space
                    // because set B has no value for it, which string.Join writes as empty.
                    Assert.Equal(
                        new[] { "Speed setpoint 900 900 Result.Identical", "Service interval 8760 4000 Result.Different", "Pump label X  Result.NotInAll" },
                        grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))));
                    form.Close();
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ImportExportExportsASetToAnotherFolderAndImportsItBack()
        {
            string folder = NewSetFolder();
            string exportFolder = NewSetFolder();
            WriteSet(Path.Combine(folder, "A.ConfigSet"), Setpoint);
            try
            {
                using (Workbench workbench = TestProgram.Start())
                {
                    var pad = (Control)workbench.ShowPad(typeof(ConfigHandlerPad));
                    UiWait.Find<ToolStrip>(pad, "toolStrip").Items["importExportButton"].PerformClick();
                    Form form = Application.OpenForms.Cast<Form>().Single(f => f is ConfigHandlerImportExport);
                    var source = UiWait.Find<Control>(form, "sourceSetManager");
                    var target = UiWait.Find<Control>(form, "targetSetManager");

                    // The export target is chosen, and the wizard answer armed, before the set is
                    // opened. Opening the set shows the modal wizard, and that call does not
                    // return until the wizard closes.
                    SelectFolder(target, exportFolder);
                    WhenShown<ConfigHandlerExportWizard>(wizard => UiWait.Find<Button>(wizard, "finishButton").PerformClick());
                    OpenSet(source, folder, "A");
                    UiWait.Until(() => File.Exists(Path.Combine(exportFolder, "A.ConfigSet")), 20, "the exported set");

                    // The source is deleted, so only the import can bring A.ConfigSet back.
                    File.Delete(Path.Combine(folder, "A.ConfigSet"));
                    WhenShown<ConfigHandlerImportWizard>(wizard => UiWait.Find<Button>(wizard, "finishButton").PerformClick());
                    OpenSet(target, exportFolder, "A");
                    UiWait.Until(() => File.Exists(Path.Combine(folder, "A.ConfigSet")), 20, "the imported set");
                    form.Close();
                }
            }
            finally
            {
                Directory.Delete(folder, true);
                Directory.Delete(exportFolder, true);
            }
        }

        /// <summary>
        /// Parameter 14, configuration type 4: the service hours item.
        /// </summary>
        private static string Hours(int hours) => "<CfItem PNum='14' CTp='4'><CfEl Name='Hours'><Val>" + hours + "</Val></CfEl></CfItem>";

        /// <summary>A new folder under the pad's SET folders.</summary>
        private static string NewSetFolder() =>
            Directory.CreateDirectory(Path.Combine(ConfigHandlerFileManager.ConfigSetsFolder, "test-" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Equipment type 42 with offset 200 is the simulated pump's type, which the description
        /// names the items for.
        /// </summary>
        private static void WriteSet(string path, params string[] items) =>
            File.WriteAllText(path, "<PUMP-SET><Equipment EType='42' ParameterOffset='200'>" + string.Concat(items) + "</Equipment></PUMP-SET>");

        /// <summary>Selects the folder and the set in a set manager and opens the set.</summary>
        private static void OpenSet(Control manager, string folder, string set)
        {
            SelectFolder(manager, folder);
            var list = UiWait.Find<ListView>(manager, "setListView");
            UiWait.Until(() => list.Items.Cast<ListViewItem>().Any(i => i.Text == set), 20, "the set in the list");
            list.Items.Cast<ListViewItem>().Single(i => i.Text == set).Selected = true;
            list.ContextMenuStrip.Items["openMenuItem"].PerformClick();
        }

        private static void SelectFolder(Control control, string folder)
        {
            var tree = UiWait.Find<TreeView>(control, "folderTreeView");
            Func<TreeNodeCollection, TreeNode> find = null;
            // find is declared as null first so the lambda can call itself. It searches depth
            // first and yields the first node whose Tag equals the folder, or null.
            find = nodes => nodes.Cast<TreeNode>().Select(n => (string)n.Tag == folder ? n : find(n.Nodes)).FirstOrDefault(n => n != null);
            // If no node matches, this sets SelectedNode to null and no folder is selected.
            tree.SelectedNode = find(tree.Nodes);
        }

        /// <summary>Drives a modal form once it shows (while the call that showed it waits).</summary>
        private static void WhenShown<T>(Action<T> drive)
            where T : Form
        {
            // This is the Windows Forms Timer. Its Tick runs on the UI thread through the message
            // loop, which the modal dialog keeps running while the showing call waits.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so a form that exists but is not yet shown is passed
                // over.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // The timer is disposed before drive runs so that no further Tick can drive
                    // the same form again.
                    timer.Dispose();
                    drive(form);
                }
            };
            timer.Start();
        }
    }
}
