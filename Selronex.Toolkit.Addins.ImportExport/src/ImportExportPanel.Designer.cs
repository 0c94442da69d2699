#pragma warning disable 1591

using System.ComponentModel;
using System.Windows.Forms;
using Selronex.Toolkit.Common;
using Selronex.Toolkit.Wizard.Ui;
using ICSharpCode.Core;

namespace Selronex.Toolkit.Addins.ImportExport
{
    partial class ImportExportPanel
    {
        private IContainer components = null;
        private WizardSheet WizardSheet;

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
            this.WizardSheet = new WizardSheet();
            this.SuspendLayout();
            this.WizardSheet.Dock = DockStyle.Fill;
            this.WizardSheet.Name = "WizardSheet";
            this.Controls.Add(this.WizardSheet);
            this.Name = "ImportExportPanel";
            this.ResumeLayout(false);
        }
    }
}
