/*
 * First page of the data transfer. It gathers the transfer direction, the package contents and the
 * package file. On Next it checks them and writes them into the shared ImportExportPanel, which
 * the progress and result pages read later. The constructor builds every control in code, and
 * SetActive offers only the Next button.
 */
namespace Selronex.Toolkit.Addins.ImportExport
{
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Selronex.Toolkit.Addins.ImportExport.ImportExportBuilder;
    using Selronex.Toolkit.Wizard.Ui;

    /// <summary>
    /// The first page of the data transfer: export or import, what the package carries, and the
    /// package file. Next is refused, with the reason on the page, while a choice is missing.
    /// </summary>
    public class TransferChoicePage : InternalWizardPage
    {
        /// <summary>
        /// Shared with the other transfer pages; OnWizardNext writes the choices into it.
        /// </summary>
        private readonly ImportExportPanel panel;
        /// <summary>
        /// Export is checked at the start, so Browse opens a save dialog until the user picks
        /// Import.
        /// </summary>
        private readonly RadioButton radioButtonExport = new RadioButton { Name = "radioButtonExport", Text = "Export a data package", Checked = true, AutoSize = true };
        private readonly RadioButton radioButtonImport = new RadioButton { Name = "radioButtonImport", Text = "Import a data package", AutoSize = true };
        private readonly CheckBox checkBoxDatabase = new CheckBox { Name = "checkBoxDatabase", Text = "FEUU database", Checked = true, AutoSize = true };
        private readonly CheckBox checkBoxExml = new CheckBox { Name = "checkBoxExml", Text = "Exml repository", Checked = true, AutoSize = true };
        private readonly TextBox textBoxPackage = new TextBox { Name = "textBoxPackage", Width = 400 };
        private readonly Button buttonBrowse = new Button { Name = "buttonBrowse", Text = "Browse..." };
        private readonly Label labelError = new Label { Name = "labelError", ForeColor = Color.Red, AutoSize = true };

        public TransferChoicePage(ImportExportPanel panel)
        {
            this.panel = panel;
            this.Name = "TransferChoicePage";
            this.Dock = DockStyle.Fill;
            this.Banner.Title = "Data Transfer";
            this.Banner.Subtitle = "Export or import a package of the FEUU database and the Exml repository.";
            // Keeps the path box and Browse on one row; with WrapContents false the button never
            // drops below the box.
            var file = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            file.Controls.AddRange(new Control[] { this.textBoxPackage, this.buttonBrowse });
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(12) };
            layout.Controls.AddRange(new Control[]
            {
                this.radioButtonExport, this.radioButtonImport, this.checkBoxDatabase, this.checkBoxExml,
                new Label { Text = "Package file:", AutoSize = true }, file, this.labelError,
            });
            this.Controls.Add(layout);
            // Brought to front so that, as the Fill-docked control, it is laid out last and takes
            // only the space any other docked control of the page leaves.
            layout.BringToFront();
            this.buttonBrowse.Click += (s, e) => this.Browse();
            this.SetActive += (s, e) => this.SetWizardButtons(WizardButtons.Next);
            this.WizardNext += this.OnWizardNext;
        }

        private void Browse()
        {
            // An export gets a save dialog, which allows a new file name, and an import gets an
            // open dialog; the using disposes whichever one was made.
            using (FileDialog dialog = this.radioButtonExport.Checked ? (FileDialog)new SaveFileDialog() : new OpenFileDialog())
            {
                dialog.Filter = "Data package (*.zip)|*.zip";
                // The dialog starts at the path already typed, and the box only changes when the
                // user confirms with OK.
                dialog.FileName = this.textBoxPackage.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.textBoxPackage.Text = dialog.FileName;
                }
            }
        }

        private void OnWizardNext(object sender, WizardPageEventArgs e)
        {
            // Each checked box adds its flag: with both checked the options are Database |
            // ExmlRepository (3), and with neither they are None.
            var options = (this.checkBoxDatabase.Checked ? DataTransferOptions.Database : DataTransferOptions.None)
                | (this.checkBoxExml.Checked ? DataTransferOptions.ExmlRepository : DataTransferOptions.None);
            string file = this.textBoxPackage.Text.Trim();
            // The checks run in this order and the first failure decides the message; only an
            // import is checked for an existing file.
            string error = options == DataTransferOptions.None ? "Choose what the package carries."
                : file.Length == 0 ? "Choose the package file."
                : this.radioButtonImport.Checked && !File.Exists(file) ? "The package file " + file + " is not there."
                : null;
            // An empty text clears the reason left by an earlier refused Next.
            this.labelError.Text = error ?? string.Empty;
            e.Cancel = error != null;
            // The panel gets the choices and the trimmed path whether or not Next was refused.
            this.panel.TransferType = this.radioButtonExport.Checked ? TransferType.Export : TransferType.Import;
            this.panel.TransferOptions = options;
            this.panel.PackageFileName = file;
        }
    }
}
