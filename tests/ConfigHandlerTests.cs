extern alias ConfigHandler;

namespace Selronex.Toolkit.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ConfigHandler::Selronex.Toolkit.Addins.ConfigHandler;
    using Selronex.Toolkit.Modules.Core;
    using Xunit;

    public class ConfigHandlerTests
    {
        [Fact]
        public void PadOpensBehindTheCheckAndStaysOutOfTheMenu()
        {
            using (Workbench workbench = TestProgram.Start())
            {
                Assert.DoesNotContain(workbench.ViewMenu.DropDownItems.Cast<ToolStripItem>(), i => (Type)i.Tag == typeof(ConfigHandlerPad));

                IPad pad = workbench.ShowPad(typeof(ConfigHandlerPad));

                Assert.Equal("SET File Management", workbench.Tabs.SelectedTab.Text);
                var toolStrip = (ToolStrip)((Control)pad).Controls.Find("toolStrip", true).Single();
                Assert.Equal("Acquire", toolStrip.Items["acquireButton"].Tag);
                Assert.Single(((Control)pad).Controls.Find("setManager", true));
            }
        }

        [Fact]
        public void SetManagerListsTheFoldersAndTheSetFilesOfTheSelectedOne()
        {
            string root = TestProgram.NewFolder();
            string folder = Directory.CreateDirectory(Path.Combine(root, "Site A")).FullName;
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

                tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Site A");

                Assert.Equal(new[] { "Line", "Pump1" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(t => t));
                Assert.Equal(SetManager.SelectedRegion.FolderTree, manager.CurrentSelection);
            }
        }

        [Theory]
        [InlineData("Identical", "10", "10")]
        [InlineData("Different", "10", "20")]
        [InlineData("NotInAll", "10", null)]
        [InlineData("AllNull", null, null)]
        [InlineData("Different", "10", "20", null)]
        public void ComparisonFindsTheDifferencesBetweenSets(string expected, params string[] valuePerSet)
        {
            var comparison = new ValueComparison(valuePerSet);

            Assert.Equal(expected, comparison.Result.ToString());
            Assert.Equal("Result." + expected, comparison.GetStatus());
        }

        /// <summary>One item's value in each set, compared as the add-in's comparisons do.</summary>
        private sealed class ValueComparison : AbstractComparison<string>
        {
            public ValueComparison(string[] valuePerSet)
            {
                innerList.AddRange(valuePerSet);
                result = CompareList(innerList);
            }
        }
    }
}
