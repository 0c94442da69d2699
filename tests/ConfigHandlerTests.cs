/*
 * Tests the ConfigHandler add-in. The pad opens only through ShowPad, SetManager lists folders and
 * set files, and AbstractComparison results are checked directly. Through the pad's toolbar and
 * menus, the tests cover acquire, view and edit, add and remove, apply with its error report,
 * closing a running transfer, sets without a description, new sets and folders, compare, and
 * rename, copy, paste and delete. OpenPad starts the program, with or without the simulated pump,
 * and points the set manager and folder panel at a new root whose one folder "Site" is selected.
 * Helpers find controls by name, wait for forms in Application.OpenForms and raise protected
 * events by reflection in place of user actions. Set files are written and read through
 * ConfigSetFileHandler, so the asserts check what was saved.
 */
extern alias ConfigHandler;

namespace Selronex.Toolkit.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using ConfigHandler::Selronex.Toolkit.Addins.ConfigHandler;
    using Selronex.Toolkit.Modules.Core;
    using Selronex.Toolkit.Plf.MessageParser;
    using Selronex.Toolkit.Tests.Feuu;
    using Xunit;

    public class ConfigHandlerTests
    {
        [Fact]
        public void PadOpensBehindTheCheckAndStaysOutOfTheMenu()
        {
            using (Workbench workbench = TestProgram.Start())
            {
                // Each View menu item's Tag holds a pad type, and none of them may be the
                // ConfigHandler pad.
                Assert.DoesNotContain(workbench.ViewMenu.DropDownItems.Cast<ToolStripItem>(), i => (Type)i.Tag == typeof(ConfigHandlerPad));

                IPad pad = workbench.ShowPad(typeof(ConfigHandlerPad));

                Assert.Equal("SET File Management", workbench.Tabs.SelectedTab.Text);
                var toolStrip = (ToolStrip)((Control)pad).Controls.Find("toolStrip", true).Single();
                // The acquire button carries "Acquire" in its Tag.
                Assert.Equal("Acquire", toolStrip.Items["acquireButton"].Tag);
                Assert.Single(((Control)pad).Controls.Find("setManager", true));
            }
        }

        [Fact]
        public void SetManagerListsTheFoldersAndTheSetFilesOfTheSelectedOne()
        {
            string root = TestProgram.NewFolder();
            string folder = Directory.CreateDirectory(Path.Combine(root, "Site A")).FullName;
            // Two kinds of set file and one other file; the list is expected to show only the two
            // sets, by name without extension.
            File.WriteAllText(Path.Combine(folder, "Pump1.ConfigSet"), "<PUMP-SET/>");
            File.WriteAllText(Path.Combine(folder, "Line.ConfigGroup"), "<PUMP-SET/>");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), string.Empty);

            using (var form = new Form())
            using (var manager = new SetManager(null, null) { RootPath = root, Dock = DockStyle.Fill })
            {
                form.Controls.Add(manager);
                form.Show();
                var tree = (TreeView)manager.Controls.Find("folderTreeView", true).Single();
                var list = (ListView)manager.Controls.Find("setListView", true).Single();

                // The tree's first node is the root, and "Site A" is one of its children.
                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Site A");

                Assert.Equal(new[] { "Line", "Pump1" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                // Choosing a node in the tree makes the folder tree the current selection.
                Assert.Equal(SetManager.SelectedRegion.FolderTree, manager.CurrentSelection);
            }
        }

        /// <summary>
        /// Traced cases: two equal values give Identical, and two unequal values give Different. A
        /// value beside a null gives NotInAll, and only nulls give AllNull. The last case has three
        /// sets, one of them null, and still gives Different, so unequal values rank above a
        /// missing one.
        /// </summary>
        [Theory]
        [InlineData("Identical", "10", "10")]
        [InlineData("Different", "10", "20")]
        [InlineData("NotInAll", "10", null)]
        [InlineData("AllNull", null, null)]
        [InlineData("Different", "10", "20", null)]
        public void ComparisonFindsTheDifferencesBetweenSets(string expected, params string[] valuePerSet)
        {
            // The values go into AbstractComparison's own list and compare as the add-in's
            // comparisons do.
            var comparison = new ValueComparison(valuePerSet);

            Assert.Equal(expected, comparison.Result.ToString());
            // GetStatus is "Result." followed by the result's name.
            Assert.Equal("Result." + expected, comparison.GetStatus());
        }

        /// <summary>
        /// Starts the program (with a simulated pump when asked) and opens the pad behind its check
        /// over a new root whose folder "Site" is selected.
        /// </summary>
        private static Workbench OpenPad(bool withPump, out Control pad, out string folder)
        {
            // An end point is taken in both cases but used only when the pump is started.
            string endPoint = TestProgram.FreeEndPoint();
            // With a pump, the start is delegated to FtpUpgradeTests.StartWithPump, which gets the
            // simulated pump setting.
            Workbench workbench = withPump ? FtpUpgradeTests.StartWithPump(endPoint, "SimulatedPump=" + endPoint) : TestProgram.Start();
            workbench.Show();
            pad = (Control)workbench.ShowPad(typeof(ConfigHandlerPad));
            string root = TestProgram.NewFolder();
            folder = Directory.CreateDirectory(Path.Combine(root, "Site")).FullName;
            // The set manager and the folder panel are both pointed at the new root; ShowFolders
            // fills the folder tree from it.
            UiWait.Find<SetManager>(pad, "setManager").RootPath = root;
            UiWait.Find<ConfigHandler::FolderSetPanel>(pad, "folderSetPanel").ShowFolders(root);
            var tree = UiWait.Find<TreeView>(pad, "folderTreeView");
            // Nodes[0] is the root and its first child is "Site", the only folder made under it.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            return workbench;
        }

        /// <summary>Writes a set of the simulated pump: its speed setpoint (Hz) and run mode.</summary>
        private static string WriteSet(string folder, string name, string speed, string mode = "2")
        {
            // Type 42 with offset 200 is the simulated pump. Configuration 1 of parameter 210
            // holds the speed setpoint and configuration 2 the run mode.
            var set = new ConfigSetSingle { SetName = name, DeviceType = 42, ParameterOffset = 200 };
            // Field values are given as strings by field name and parsed by the message against
            // its description.
            set.Configurations.Add(new ConfigurationMessage(42, 210, 1, new Dictionary<string, string> { { "Setpoint", speed } }, null));
            set.Configurations.Add(new ConfigurationMessage(42, 210, 2, new Dictionary<string, string> { { "Mode", mode } }, null));
            var sets = new ConfigSetMulti();
            sets.Sets.Add(set);
            string path = Path.Combine(folder, name + ".ConfigSet");
            ConfigHandler::ConfigSetFileHandler.Write(path, sets);
            return path;
        }

        /// <summary>
        /// Single, because every set file written by these tests holds one set.
        /// </summary>
        private static ConfigSetSingle ReadSet(string path) => ConfigHandler::ConfigSetFileHandler.Read(path).Sets.Single();

        /// <summary>
        /// Finds the configuration by id and then its field by name. Asserts then compare the
        /// parsed value, such as 900.0.
        /// </summary>
        private static object Value(ConfigSetSingle set, int configId, string field) =>
            set.Configurations.Single(c => c.ConfigurationId == configId).Fields.Single(f => f.Name == field).Value;

        /// <summary>Selects the set of that name in the set list, once the list shows it (and has followed the folder's changes).</summary>
        private static void SelectSet(Control pad, string name)
        {
            var list = UiWait.Find<ListView>(pad, "setListView");
            // The list can be rebuilt when the folder changes, which replaces its items. Each try
            // therefore selects the item again if it is there.
            UiWait.Until(
                () =>
                {
                    ListViewItem item = list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == name);
                    if (item != null)
                    {
                        item.Selected = true;
                    }

                    // The pause and DoEvents let pending refreshes run before the check.
                    System.Threading.Thread.Sleep(200);
                    Application.DoEvents();
                    // The item must still belong to this list and be its only selection. Otherwise
                    // an item from before a rebuild would pass.
                    return item != null && item.ListView == list && list.SelectedItems.Count == 1 && item.Selected;
                },
                10,
                name);
        }

        private static void Click(Control pad, string button) =>
            UiWait.Find<ToolStrip>(pad, "toolStrip").Items[button].PerformClick();

        private static void MenuClick(Control pad, string control, string item) =>
            pad.Controls.Find(control, true).Single().ContextMenuStrip.Items[item].PerformClick();

        private static T OpenForm<T>()
            where T : Form
        {
            UiWait.Until(() => Application.OpenForms.OfType<T>().Any(), 10, typeof(T).Name);
            // Last gives the newest form of that type when more than one is open.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>Raises a protected event method of a control, as the user's action would.</summary>
        private static void Raise(Control control, string method, EventArgs e) =>
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

        private static void PressButton(Control form, string name) => UiWait.Find<Button>(form, name).PerformClick();

        /// <summary>Selects the set, opens Apply on it and starts the transfer.</summary>
        private static Form StartApply(Control pad, string set)
        {
            // Returns the transfer form with the transfer started; callers wait for its apply
            // button to be enabled again as the end of the transfer.
            SelectSet(pad, set);
            Click(pad, "applyButton");
            Form form = OpenForm<ConfigHandler::ConfigTransferForm>();
            PressButton(form, "applyButton");
            return form;
        }

        /// <summary>Makes a New Set of the simulated pump's type.</summary>
        private static void NewSimulatedPumpSet(Control pad)
        {
            Click(pad, "newSetButton");
            Form form = OpenForm<ConfigHandlerNewSet>();
            var hosts = UiWait.Find<DataGridView>(form, "dataGridViewHosts");
            // Picks the host row whose second cell is "SIM-PUMP", the simulated pump's name, by
            // making its first cell current.
            hosts.CurrentCell = hosts.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "SIM-PUMP").Cells[0];
            PressButton(form, "buttonOk");
        }

        /// <summary>Acquires the pump's configurations and saves them as a set of that name.</summary>
        private static Form Acquire(Control pad, string name)
        {
            Click(pad, "acquireButton");
            Form form = OpenForm<ConfigHandler::MainForm>();
            PressButton(form, "buttonAcquire");
            // The save button becomes enabled once the acquire has finished.
            UiWait.Until(() => UiWait.Find<Button>(form, "buttonSave").Enabled, 30, "the acquire");
            UiWait.Find<TextBox>(form, "textBoxFileName").Text = name;
            PressButton(form, "buttonSave");
            return form;
        }

        [Fact]
        public void AcquireSavesThePumpsConfigurationsAsASet()
        {
            Control pad;
            string folder;
            using (OpenPad(true, out pad, out folder))
            {
                Form form = Acquire(pad, "Acquired");

                ConfigSetSingle set = ReadSet(Path.Combine(folder, "Acquired.ConfigSet"));
                // The simulated pump gives eight configurations. Configuration 1 holds the
                // setpoint 900, and configuration 6 holds the serial number.
                Assert.Equal(8, set.Configurations.Count);
                Assert.Equal(900.0, Value(set, 1, "Setpoint"));
                Assert.Equal("SP0001234L", Value(set, 6, "SerialNumber"));
                form.Close();
            }
        }

        [Fact]
        public void ViewEditShowsEachItemsValuesAndSavesAnEdit()
        {
            Control pad;
            string folder;
            using (OpenPad(false, out pad, out folder))
            {
                string path = WriteSet(folder, "Pump1", "900");
                SelectSet(pad, "Pump1");
                var details = UiWait.Find<ListView>(pad, "detailsListView");
                // The details list shows the value with its unit from the description.
                Assert.Equal("900 hertz", details.Items.Cast<ListViewItem>().Single(i => i.Text == "Setpoint").SubItems[1].Text);
                Click(pad, "viewEditButton");
                ConfigHandlerViewEdit form = OpenForm<ConfigHandlerViewEdit>();
                var items = UiWait.Find<DataGridView>(form, "dataGridViewItems");
                var viewer = UiWait.Find<Control>(form, "configViewer").Controls.OfType<DataGridView>().Single();
                // The viewer shows the fields of the current item. Configuration 1 has only
                // Setpoint.
                Assert.Equal(new[] { "Setpoint" }, viewer.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                items.CurrentCell = items.Rows[1].Cells[0];
                // Configuration 2 shows Mode and AutoStart, although the file written for it holds
                // only Mode.
                Assert.Equal(new[] { "Mode", "AutoStart" }, viewer.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));

                items.CurrentCell = items.Rows[0].Cells[0];
                PressButton(form, "buttonEdit");
                Form edit = OpenForm<ConfigHandler::ConfigEditForm>();
                DataGridView editor = UiWait.Find<Control>(edit, "configEditor").Controls.OfType<DataGridView>().Single();
                // The first editor row is Setpoint; after OK and Save, the file reads back as
                // 1000.0.
                editor.Rows[0].Cells["Value"].Value = "1000";
                PressButton(edit, "buttonOk");
                PressButton(form, "buttonSave");

                Assert.Equal(1000.0, Value(ReadSet(path), 1, "Setpoint"));
                form.Close();
            }
        }

        [Fact]
        public void AddRemoveIncludesAndExcludesConfigurations()
        {
            Control pad;
            string folder;
            using (OpenPad(false, out pad, out folder))
            {
                string path = WriteSet(folder, "Pump1", "900");
                SelectSet(pad, "Pump1");
                Click(pad, "addRemoveButton");
                Form form = OpenForm<ConfigHandlerAddRemoveItems>();
                var includes = UiWait.Find<ListView>(form, "includesListView");
                var excludes = UiWait.Find<ListView>(form, "excludesListView");
                // Activating "Run mode" (configuration 2) in the includes list drops it.
                // Activating "Pump label" (configuration 5) in the excludes list adds it. This
                // leaves configurations 1 and 5.
                includes.Items.Cast<ListViewItem>().Single(i => i.Text == "Run mode").Selected = true;
                Raise(includes, "OnItemActivate", EventArgs.Empty);
                excludes.Items.Cast<ListViewItem>().Single(i => i.Text == "Pump label").Selected = true;
                Raise(excludes, "OnItemActivate", EventArgs.Empty);
                PressButton(form, "okButton");

                Assert.Equal(new[] { 1, 5 }, ReadSet(path).Configurations.Select(c => c.ConfigurationId).OrderBy(i => i));
            }
        }

        [Fact]
        public void ApplyWritesTheSetAndTheErrorReportListsTheMismatch()
        {
            Control pad;
            string folder;
            using (OpenPad(true, out pad, out folder))
            {
                // The pump holds the setpoint at 1200 Hz, so 1500 reads back otherwise and fails,
                // while the mode is written and matches.
                WriteSet(folder, "TooFast", "1500");
                Form form = StartApply(pad, "TooFast");
                var results = UiWait.Find<DataGridView>(form, "resultsGridView");
                // The apply button is enabled again once the transfer has ended.
                UiWait.Until(() => UiWait.Find<Button>(form, "applyButton").Enabled, 60, "the transfer");

                // Cell 4 is each row's result: Fail for the setpoint and OK for the mode.
                Assert.Equal(new object[] { "Fail", "OK" }, results.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[4].Value));
                Click(pad, "errorReportButton");
                DataGridView errors = UiWait.Find<DataGridView>(OpenForm<ConfigHandler::TransferErrorForm>(), "dataGridViewErrors");
                // The single error row starts with the set name, the parameter number less the
                // offset (210 − 200 = 10) and the configuration id.
                Assert.Equal(new object[] { "TooFast", "10", "1" }, errors.Rows.Cast<DataGridViewRow>().Single().Cells.Cast<DataGridViewCell>().Take(3).Select(c => c.Value));
                form.Close();

                // With the report left open, a second apply (of a renamed set, as one failure again) replaces its rows.
                WriteSet(folder, "AlsoTooFast", "1300");
                SelectSet(pad, "AlsoTooFast");
                var list = UiWait.Find<ListView>(pad, "setListView");
                MenuClick(pad, "setListView", "renameMenuItem");
                // The label edit is raised on the selected item's index, as a finished rename
                // would raise it.
                Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(list.SelectedIndices[0], "Renamed"));
                StartApply(pad, "Renamed");
                // The same error grid is still open and waited on, and must end up with the
                // renamed set as its only row.
                UiWait.Until(() => errors.Rows.Count == 1 && (string)errors.Rows[0].Cells[0].Value == "Renamed", 60, "the second apply's failure");
            }
        }

        [Fact]
        public void ClosingApplyOrAcquireWhileItRunsStopsIt()
        {
            Control pad;
            string folder;
            using (OpenPad(true, out pad, out folder))
            {
                WriteSet(folder, "TooFast", "1500");
                Form apply = StartApply(pad, "TooFast");
                var results = UiWait.Find<DataGridView>(apply, "resultsGridView");
                // Closed straight after the transfer starts, before any result can arrive.
                apply.Close();
                Click(pad, "acquireButton");
                Form acquire = OpenForm<ConfigHandler::MainForm>();
                PressButton(acquire, "buttonAcquire");
                acquire.Close();

                // The writer and the acquire see the close and end within a few seconds; the program goes on.
                DateTime end = DateTime.Now.AddSeconds(6);
                UiWait.Until(() => DateTime.Now > end, 10, "the end of the transfers");
                // No row got a result, so the transfer stopped when its form closed.
                Assert.All(results.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(string.Empty, r.Cells[4].Value));
            }
        }

        [Fact]
        public void ASetWithoutADescriptionKeepsTheValuesItsFileHolds()
        {
            Control pad;
            string folder;
            using (OpenPad(false, out pad, out folder))
            {
                string path = Path.Combine(folder, "Other.ConfigSet");
                // Type 77 has no description in these tests, so items 3 and 4 keep the field names
                // and values the file holds.
                File.WriteAllText(path, "<PUMP-SET><Equipment EType='77' ParameterOffset='0'><CfItem PNum='3' CTp='1'><CfEl Name='Gain'><Val>5</Val></CfEl></CfItem>"
                    + "<CfItem PNum='4' CTp='2'><CfEl Name='Limit'><Val>70</Val></CfEl></CfItem></Equipment></PUMP-SET>");
                SelectSet(pad, "Other");
                var details = UiWait.Find<ListView>(pad, "detailsListView");
                // Names and values are shown as the file gives them, as "Gain 5" and "Limit 70".
                Assert.Equal(new[] { "Gain 5", "Limit 70" }, details.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).OrderBy(t => t));

                Click(pad, "addRemoveButton");
                PressButton(OpenForm<ConfigHandlerAddRemoveItems>(), "okButton");
                // Saving through add and remove keeps both values as the strings "5" and "70".
                Assert.Equal(new object[] { "5", "70" }, ReadSet(path).Configurations.Select(c => c.FieldsOrGivenValues.Single().Value));
            }
        }

        [Fact]
        public void ANewSetIsAppliedToThePumpAndComparedWithAnAcquiredOne()
        {
            Control pad;
            string folder;
            using (OpenPad(true, out pad, out folder))
            {
                NewSimulatedPumpSet(pad);
                string path = Path.Combine(folder, "SIM-PUMP.ConfigSet");
                ConfigSetMulti sets = ConfigHandler::ConfigSetFileHandler.Read(path);
                // Configuration 1's Setpoint field is changed to 1000.0 and the set is written
                // back before it is applied.
                sets.Sets.Single().Configurations.Single(c => c.ConfigurationId == 1).Fields.Single(f => f.Name == "Setpoint").Value = 1000.0;
                ConfigHandler::ConfigSetFileHandler.Write(path, sets);

                Form apply = StartApply(pad, "SIM-PUMP");
                UiWait.Until(() => UiWait.Find<Button>(apply, "applyButton").Enabled, 60, "the transfer");
                // Cell 2 is the configuration id. Cell 1 shows the parameter with its offset, 210.
                DataGridViewRow setpoint = UiWait.Find<DataGridView>(apply, "resultsGridView").Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells[2].Value == 1);
                Assert.Equal(new object[] { 210, "OK" }, new[] { setpoint.Cells[1].Value, setpoint.Cells[4].Value });

                Acquire(pad, "Acquired");
                // Acquiring 1000 back shows that the applied value reached the pump.
                Assert.Equal(1000.0, Value(ReadSet(Path.Combine(folder, "Acquired.ConfigSet")), 1, "Setpoint"));

                // Compared: items match by id less each set's offset, the first row's fields show at once,
                // and a file made under the form's root (no folder chosen in its tree) leaves the sets.
                SelectSet(pad, "Acquired");
                // A second set is added to the selection, so the compare covers the new set and
                // the acquired one.
                UiWait.Find<ListView>(pad, "setListView").Items.Cast<ListViewItem>().Single(i => i.Text == "SIM-PUMP").Selected = true;
                // The folder is created so the throwaway file can be made in it.
                Directory.CreateDirectory(ConfigHandlerFileManager.ConfigSetsFolder);
                Click(pad, "compareButton");
                Form compare = OpenForm<CompareForm>();
                string made = Path.Combine(ConfigHandlerFileManager.ConfigSetsFolder, Guid.NewGuid().ToString("N") + ".txt");
                File.WriteAllText(made, string.Empty);
                File.Delete(made);
                // Two seconds for the watcher to see the create and the delete before Compare is
                // pressed.
                DateTime end = DateTime.Now.AddSeconds(2);
                UiWait.Until(() => DateTime.Now > end, 5, "the folder watcher");
                PressButton(compare, "buttonCompare");
                var rows = UiWait.Find<DataGridView>(compare, "dgv_Compare");
                // One row for each of the eight configurations that both sets hold.
                UiWait.Until(() => rows.Rows.Count == 8, 20, "the comparison rows");
                Assert.DoesNotContain(rows.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[3].Value == "Result.NotInAll");
                Assert.Equal("Result.Identical", rows.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "Speed setpoint").Cells[3].Value);
                // gridControl's grid holds the first row's fields.
                Assert.NotEmpty(UiWait.Find<DataGridView>(UiWait.Find<Control>(compare, "gridControl"), "dataGridView").Rows.Cast<DataGridViewRow>());
                compare.Close();
            }
        }

        [Fact]
        public void NewSetAndNewFolderAreMadeInTheSelectedFolder()
        {
            Control pad;
            string folder;
            using (OpenPad(false, out pad, out folder))
            {
                NewSimulatedPumpSet(pad);
                // The new folder is made in the selected folder "Site", next to the new set.
                MenuClick(pad, "folderTreeView", "newFolderMenuItem");

                // The pump is not started here, but the new set still holds eight configurations,
                // the same count as an acquired one.
                Assert.Equal(8, ReadSet(Path.Combine(folder, "SIM-PUMP.ConfigSet")).Configurations.Count);
                Assert.True(Directory.Exists(Path.Combine(folder, "New Folder")));
            }
        }

        [Fact]
        public void SetsAreRenamedCopiedPastedAndDeleted()
        {
            Control pad;
            string folder;
            using (OpenPad(false, out pad, out folder))
            {
                WriteSet(folder, "Pump1", "900");
                SelectSet(pad, "Pump1");
                var list = UiWait.Find<ListView>(pad, "setListView");
                MenuClick(pad, "setListView", "renameMenuItem");
                // Index 0 is the only item in the list.
                Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(0, "Renamed"));
                Assert.Equal(new[] { "Renamed.ConfigSet" }, Directory.GetFiles(folder).Select(Path.GetFileName));

                SelectSet(pad, "Renamed");
                MenuClick(pad, "setListView", "copyMenuItem");
                // Pasting into the same folder names the copy "Renamed - Copy".
                MenuClick(pad, "setListView", "pasteMenuItem");
                Assert.Equal(new[] { "Renamed - Copy.ConfigSet", "Renamed.ConfigSet" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));

                SelectSet(pad, "Renamed");
                MenuClick(pad, "setListView", "deleteMenuItem");
                // Deleting the selected set leaves only the copy.
                Assert.Equal(new[] { "Renamed - Copy.ConfigSet" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            }
        }

        /// <summary>One item's value in each set, compared as the add-in's comparisons do.</summary>
        private sealed class ValueComparison : AbstractComparison<string>
        {
            /// <summary>
            /// Fills AbstractComparison's innerList with the values and stores CompareList's
            /// outcome as its result.
            /// </summary>
            public ValueComparison(string[] valuePerSet)
            {
                innerList.AddRange(valuePerSet);
                result = CompareList(innerList);
            }
        }
    }
}
