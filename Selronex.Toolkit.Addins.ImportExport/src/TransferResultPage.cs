/*
 * Last page. When it is shown, it reads the direction, options and exception count that the other
 * pages left in ImportExportPanel and builds one text for the label.
 */
namespace Selronex.Toolkit.Addins.ImportExport
{
    using System.Windows.Forms;
    using Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder;
    using Selronex.Toolkit.Wizard.Ui;

    /// <summary>
    /// The last page of the data transfer: the result and the number of exceptions, and after a
    /// good import what it changes.
    /// </summary>
    public class TransferResultPage : InternalWizardPage
    {
        private readonly ImportExportPanel panel;
        private readonly Label labelResult = new Label { Name = "labelResult", Dock = DockStyle.Fill, Padding = new Padding(12) };

        public TransferResultPage(ImportExportPanel panel)
        {
            this.panel = panel;
            this.Name = "TransferResultPage";
            this.Dock = DockStyle.Fill;
            this.Controls.Add(this.labelResult);
            this.labelResult.BringToFront();
            this.SetActive += (s, e) => this.ShowResult();
        }

        private void ShowResult()
        {
            bool export = this.panel.TransferType == TransferType.Export;
            // A single exception marks the transfer as failed; for example, an import with a count
            // of 2 gives "Import failed".
            this.Banner.Title = (export ? "Export" : "Import") + (this.panel.ExceptionCount == 0 ? " complete" : " failed");
            this.Banner.Subtitle = this.panel.PackageFileName;
            string text = "Exceptions: " + this.panel.ExceptionCount;
            // The notes on what changes appear only after an import with no exceptions; an export
            // never gets them.
            bool imported = !export && this.panel.ExceptionCount == 0;
            // Each flag is tested on its own, so an import of Database | ExmlRepository adds both
            // notes, the database note first.
            if (imported && (this.panel.TransferOptions & DataTransferOptions.Database) != 0)
            {
                text += "\r\n\r\nThe FEUU pads use the imported database from now on.";
            }

            if (imported && (this.panel.TransferOptions & DataTransferOptions.ExmlRepository) != 0)
            {
                text += "\r\n\r\nThe imported device descriptions (Exml repository) are read at the next start of the program.";
            }

            this.labelResult.Text = text;
            // Finish is the only button and Cancel stays off, because the transfer is already
            // over.
            this.SetWizardButtons(WizardButtons.Finish);
            this.EnableCancelButton(false);
        }
    }
}
