#pragma warning disable 1591

using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Modules.Core;
using ICSharpCode.Core;

namespace Selronex.Toolkit.Addins.ImportExport
{
    partial class ImportExportPad
    {
        private IContainer components = null;
        private ImportExportPanel ImportExportPanel;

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
            this.ImportExportPanel = new ImportExportPanel();
            this.SuspendLayout();
            this.ImportExportPanel.Dock = DockStyle.Fill;
            this.ImportExportPanel.Name = "ImportExportPanel";
            this.Controls.Add(this.ImportExportPanel);
            this.Name = "ImportExportPad";
            this.ResumeLayout(false);
        }

        public PadPosition DefaultPadPosition
        {
            get
            {
                return new PadPosition(12, 713);
            }
        }

        public string PadTitle
        {
            get
            {
                return SystemConfigProvider.GetBaseResource("Data Transfer");
            }
        }

        public bool ShowSizeButton
        {
            get
            {
                return true;
            }
        }

        public bool ShowCloseButton
        {
            get { return true; }
        }

        public bool SafeToClose { get; set; }

        public int MinimisedHeight
        {
            get { return 80; }
        }

        public int MinimisedWidth
        {
            get { return 80; }
        }
    }
}
