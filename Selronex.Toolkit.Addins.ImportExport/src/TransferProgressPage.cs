/*
 * Page that runs ImportExportPanel.Transfer on a pool thread when it is shown. It marshals every
 * message back to the UI thread with BeginInvoke. The wizard buttons and Cancel stay off until
 * Done turns on Next, and Done is queued after the last message.
 */
namespace Selronex.Toolkit.Addins.ImportExport
{
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using Selronex.Toolkit.Wizard.Ui;

    /// <summary>
    /// Runs the transfer in the background and lists its steps and failures; Next, to the result,
    /// when it is done.
    /// </summary>
    public class TransferProgressPage : InternalWizardPage
    {
        private readonly ImportExportPanel panel;
        private readonly ProgressBar progressBar = new ProgressBar { Name = "progressBar", Dock = DockStyle.Top, Height = 20 };
        private readonly ListBox listBoxMessages = new ListBox { Name = "listBoxMessages", Dock = DockStyle.Fill, IntegralHeight = false };

        public TransferProgressPage(ImportExportPanel panel)
        {
            this.panel = panel;
            this.Name = "TransferProgressPage";
            this.Dock = DockStyle.Fill;
            this.Controls.Add(this.listBoxMessages);
            this.Controls.Add(this.progressBar);
            this.progressBar.BringToFront();
            // The list box is brought in front last, so its Fill dock is laid out after the
            // Top-docked progress bar and fills the space below it.
            this.listBoxMessages.BringToFront();
            this.SetActive += this.OnSetActive;
        }

        private void OnSetActive(object sender, CancelEventArgs e)
        {
            this.Banner.Title = (this.panel.TransferType == TransferType.Export ? "Exporting to " : "Importing from ") + this.panel.PackageFileName;
            this.listBoxMessages.Items.Clear();
            // Reset here so that a count from an earlier run does not carry over into the result
            // page.
            this.panel.ExceptionCount = 0;
            this.progressBar.Style = ProgressBarStyle.Marquee;
            this.SetWizardButtons(WizardButtons.None);
            this.EnableCancelButton(false);
            // Messages that the panel marks as exceptions get an "Error: " prefix; this page does
            // not add them to the count.
            Task.Run(() => this.panel.Transfer((s, p) => this.Show((p.IsException ? "Error: " : string.Empty) + p.Message)))
                .ContinueWith(t =>
                {
                    // An exception thrown out of Transfer counts as one more exception, and its
                    // innermost message is shown.
                    if (t.IsFaulted)
                    {
                        this.panel.ExceptionCount++;
                        this.Show("Error: " + t.Exception.GetBaseException().Message);
                    }

                    // Done is queued after the Show calls already waiting, so the list is complete
                    // when Next turns on.
                    this.BeginInvoke((MethodInvoker)this.Done);
                });
        }

        private void Show(string message)
        {
            this.BeginInvoke((MethodInvoker)(() => this.listBoxMessages.Items.Add(message)));
        }

        private void Done()
        {
            this.progressBar.Style = ProgressBarStyle.Blocks;
            this.progressBar.Value = this.progressBar.Maximum;
            this.SetWizardButtons(WizardButtons.Next);
        }
    }
}
