namespace Selronex.Toolkit.CustomControls
{
    using System.Windows.Forms;

    /// <summary>
    /// Shows the progress of a piece of work: a bar and the note of what is being done.
    /// </summary>
    public class ProgressDisplay : UserControl
    {
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Top, Maximum = 1000, Name = "progressBar" };
        private readonly Label label = new Label { Dock = DockStyle.Top, AutoSize = false, Height = 20, Name = "label" };

        public ProgressDisplay()
        {
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.label);
            this.Height = 46;
        }

        /// <summary>Shows the progress reported; safe to call from any thread.</summary>
        public void ShowProgress(ProgressEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => this.ShowProgress(e)));
                return;
            }

            this.progressBar.Value = (int)(e.Fraction * this.progressBar.Maximum);
            this.label.Text = e.Message ?? string.Empty;
        }
    }
}
