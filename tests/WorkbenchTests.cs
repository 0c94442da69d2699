/*
 * Starts the workbench and checks that its View menu follows AddinTable, and that a pad gated out
 * of the menu can still be opened by its type.
 */
namespace Selronex.Toolkit.Tests
{
    using System.Linq;
    using System.Windows.Forms;
    using Selronex.Toolkit.Addins.ImportExport;
    using Selronex.Toolkit.Modules.Core;
    using Xunit;

    public class WorkbenchTests
    {
        [Fact]
        public void ViewMenuFollowsTheTableAndHidesGatedPads()
        {
            using (Workbench workbench = TestProgram.Start())
            {
                var labels = workbench.ViewMenu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToList();
                // Only rows without a Condition go into the menu, in table order, and Data
                // Transfer is not among them.
                var expected = AddinTable.ViewMenu.Where(r => r.Condition == null).Select(r => r.Label).ToList();

                Assert.Equal(expected, labels);
                Assert.DoesNotContain("Data Transfer", labels);
            }
        }

        [Fact]
        public void DataTransferPadOpensBehindTheCheck()
        {
            using (Workbench workbench = TestProgram.Start())
            {
                IPad pad = workbench.ShowPad(typeof(ImportExportPad));

                Assert.Equal("Data Transfer", pad.PadTitle);
                Assert.Equal("Data Transfer", workbench.Tabs.SelectedTab.Text);
                // Showing the same pad again returns the open instance rather than a new one.
                Assert.Same(pad, workbench.ShowPad(typeof(ImportExportPad)));
            }
        }
    }
}
