using System.Drawing;
using System.Windows.Forms;

namespace Selronex.Toolkit.Addins.ConfigHandler
{
    partial class ConfigHandlerPad
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.largeImageList = new ImageList(this.components);
            this.smallImageList = new ImageList(this.components);
            this.mainLayoutPanel = new TableLayoutPanel();
            this.toolStrip = new ToolStrip();
            this.newSetButton = NewButton("newSetButton", NewSetTag);
            this.viewEditButton = NewButton("viewEditButton", ViewEditTag);
            this.addRemoveButton = NewButton("addRemoveButton", AddRemoveTag);
            this.separator1 = new ToolStripSeparator { Name = "separator1" };
            this.compareButton = NewButton("compareButton", CompareTag);
            this.separator2 = new ToolStripSeparator { Name = "separator2" };
            this.importExportButton = NewButton("importExportButton", ImpExpTag);
            this.errorReportButton = NewButton("errorReportButton", ErrRepTag);
            this.separator3 = new ToolStripSeparator { Name = "separator3" };
            this.acquireButton = NewButton("acquireButton", AcquireTag);
            this.applyButton = NewButton("applyButton", ApplyTag);
            this.separator4 = new ToolStripSeparator { Name = "separator4" };
            this.transferButton = new ToolStripButton { Name = "transferButton", Text = "Transfer", Tag = ApplyTag };
            this.separator5 = new ToolStripSeparator { Name = "separator5" };
            this.applySplitButton = new ToolStripSplitButton { Name = "applySplitButton", Text = ApplyTag, Tag = ApplyTag };
            this.advancedSeparator1 = new ToolStripSeparator { Name = "advancedSeparator1" };
            this.advancedNewSetButton = NewButton("advancedNewSetButton", NewSetTag);
            this.advancedCompareButton = NewButton("advancedCompareButton", CompareTag);
            this.advancedSeparator2 = new ToolStripSeparator { Name = "advancedSeparator2" };
            this.advancedImportExportButton = NewButton("advancedImportExportButton", ImpExpTag);
            this.advancedErrorReportButton = NewButton("advancedErrorReportButton", ErrRepTag);
            this.setManager = new SetManager(this.licenceService, this.loggingService);
            this.mainLayoutPanel.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // largeImageList, smallImageList
            //
            this.largeImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.largeImageList.ImageSize = new Size(32, 32);
            this.smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.smallImageList.ImageSize = new Size(16, 16);
            //
            // toolStrip
            //
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.ImageList = this.smallImageList;
            this.toolStrip.Items.AddRange(new ToolStripItem[]
            {
                this.newSetButton,
                this.viewEditButton,
                this.addRemoveButton,
                this.separator1,
                this.compareButton,
                this.separator2,
                this.importExportButton,
                this.errorReportButton,
                this.separator3,
                this.acquireButton,
                this.applyButton,
                this.separator4,
                this.transferButton,
                this.separator5,
                this.applySplitButton,
                this.advancedSeparator1,
                this.advancedNewSetButton,
                this.advancedCompareButton,
                this.advancedSeparator2,
                this.advancedImportExportButton,
                this.advancedErrorReportButton,
            });
            this.advancedSeparator1.Visible = this.advancedView;
            this.advancedNewSetButton.Visible = this.advancedView;
            this.advancedCompareButton.Visible = this.advancedView;
            this.advancedSeparator2.Visible = this.advancedView;
            this.advancedImportExportButton.Visible = this.advancedView;
            this.advancedErrorReportButton.Visible = this.advancedView;
            //
            // setManager
            //
            this.setManager.Name = "setManager";
            this.setManager.Dock = DockStyle.Fill;
            this.setManager.SetImageList = this.smallImageList;
            this.setManager.ShowSetDetails = true;
            //
            // mainLayoutPanel
            //
            this.mainLayoutPanel.Name = "mainLayoutPanel";
            this.mainLayoutPanel.Dock = DockStyle.Fill;
            this.mainLayoutPanel.ColumnCount = 1;
            this.mainLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.mainLayoutPanel.RowCount = 2;
            this.mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.mainLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.mainLayoutPanel.Controls.Add(this.toolStrip, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.setManager, 0, 1);
            //
            // ConfigHandlerPad
            //
            this.Name = "ConfigHandlerPad";
            this.Size = new Size(400, 600);
            this.Controls.Add(this.mainLayoutPanel);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.mainLayoutPanel.ResumeLayout(false);
            this.mainLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A toolbar button that carries its action tag.
        /// </summary>
        private static ToolStripButton NewButton(string name, string tag)
        {
            return new ToolStripButton { Name = name, Text = tag, Tag = tag };
        }
    }
}
