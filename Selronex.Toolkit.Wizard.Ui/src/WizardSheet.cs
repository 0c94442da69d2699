namespace Selronex.Toolkit.Wizard.Ui
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Hosts the pages of a wizard.
    /// </summary>
    /// <remarks>
    /// Pages are shown in the order they were added; Next and Back go to the page after or before
    /// the active one unless the page names another in <see cref="WizardPageEventArgs.NewPage"/>.
    /// Finish, or a Cancel the page lets through, starts the wizard again at its first page.
    /// </remarks>
    public class WizardSheet : UserControl
    {
        private readonly Panel pagePanel = new Panel { Dock = DockStyle.Fill, Name = "pagePanel" };
        private readonly Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 40, Name = "buttonPanel" };
        private readonly Button backButton = new Button { Name = "backButton", Text = "< Back", Size = new Size(75, 23) };
        private readonly Button nextButton = new Button { Name = "nextButton", Text = "Next >", Size = new Size(75, 23) };
        private readonly Button finishButton = new Button { Name = "finishButton", Text = "Finish", Size = new Size(75, 23) };
        private readonly Button cancelButton = new Button { Name = "cancelButton", Text = "Cancel", Size = new Size(75, 23) };
        private WizardPage activePage;

        public WizardSheet()
        {
            var buttons = new FlowLayoutPanel
            {
                Dock = DockStyle.Right,
                FlowDirection = FlowDirection.LeftToRight,
                AutoSize = true,
                Padding = new Padding(0, 7, 4, 0),
                WrapContents = false,
            };
            buttons.Controls.AddRange(new Control[] { this.backButton, this.nextButton, this.finishButton, this.cancelButton });
            this.buttonPanel.Controls.Add(buttons);
            this.buttonPanel.Controls.Add(new Label { Dock = DockStyle.Top, Height = 2, BorderStyle = BorderStyle.Fixed3D });
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.buttonPanel);

            this.backButton.Click += (s, e) => this.PressButton(WizardButtons.Back);
            this.nextButton.Click += (s, e) => this.PressButton(WizardButtons.Next);
            this.finishButton.Click += (s, e) => this.PressButton(WizardButtons.Finish);
            this.cancelButton.Click += (s, e) => this.PressButton(WizardButtons.Cancel);
            this.SetWizardButtons(WizardButtons.None);
        }

        /// <summary>Gets the pages in the order they are shown.</summary>
        public IList<WizardPage> Pages { get; } = new List<WizardPage>();

        /// <summary>Gets the page shown, or null before the first is shown.</summary>
        public WizardPage ActivePage => this.activePage;

        /// <summary>Shows the page at the given position.</summary>
        public void SetActivePage(int index)
        {
            this.SetActivePage(this.Pages[index]);
        }

        /// <summary>Shows the page with the given name.</summary>
        public void SetActivePage(string name)
        {
            this.SetActivePage(this.FindPage(name));
        }

        /// <summary>Shows the page and raises its SetActive event (again, if it is already shown).</summary>
        public void SetActivePage(WizardPage page)
        {
            if (page == null)
            {
                throw new ArgumentNullException(nameof(page));
            }

            if (!this.pagePanel.Controls.Contains(page))
            {
                page.Visible = false;
                page.Dock = DockStyle.Fill;
                this.pagePanel.Controls.Add(page);
            }

            WizardPage previous = this.activePage;
            this.activePage = page;
            page.Visible = true;
            page.BringToFront();
            if (previous != null && previous != page)
            {
                previous.Visible = false;
            }

            page.OnSetActive(new CancelEventArgs());
        }

        /// <summary>Turns on the given buttons; Back, Next and Finish not given are turned off.</summary>
        public void SetWizardButtons(WizardButtons buttons)
        {
            this.backButton.Enabled = (buttons & WizardButtons.Back) != 0;
            this.nextButton.Enabled = (buttons & WizardButtons.Next) != 0;
            this.finishButton.Enabled = (buttons & WizardButtons.Finish) != 0;
            if ((buttons & WizardButtons.Cancel) != 0)
            {
                this.cancelButton.Enabled = true;
            }
        }

        /// <summary>Sets the text of the given buttons.</summary>
        public void SetWizardButtonsText(WizardButtons buttons, string text)
        {
            foreach (Button button in this.ButtonsOf(buttons))
            {
                button.Text = text;
            }
        }

        public void EnableCancelButton(bool enable)
        {
            this.cancelButton.Enabled = enable;
        }

        /// <summary>Acts as if the user had pressed the button (whether it is turned on or not).</summary>
        public void PressButton(WizardButtons button)
        {
            if (this.activePage == null)
            {
                return;
            }

            switch (button)
            {
                case WizardButtons.Next:
                    this.Move(+1, this.activePage.OnWizardNext);
                    break;
                case WizardButtons.Back:
                    this.Move(-1, this.activePage.OnWizardBack);
                    break;
                case WizardButtons.Finish:
                    this.End(this.activePage.OnWizardFinish);
                    break;
                case WizardButtons.Cancel:
                    this.End(this.activePage.OnWizardCancel);
                    break;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (this.activePage == null && this.Pages.Count > 0)
            {
                this.SetActivePage(0);
            }
        }

        private void Move(int step, Action<WizardPageEventArgs> raise)
        {
            var args = new WizardPageEventArgs();
            raise(args);
            if (args.Cancel)
            {
                return;
            }

            if (args.NewPage != null)
            {
                this.SetActivePage(this.FindPage(args.NewPage));
                return;
            }

            int index = this.Pages.IndexOf(this.activePage) + step;
            if (index >= 0 && index < this.Pages.Count)
            {
                this.SetActivePage(index);
            }
        }

        /// <summary>Raises Finish or Cancel; unless the page stops it, starts the wizard again.</summary>
        private void End(Action<CancelEventArgs> raise)
        {
            var args = new CancelEventArgs();
            raise(args);
            if (args.Cancel)
            {
                return;
            }

            this.cancelButton.Enabled = true;
            if (this.Pages.Count > 0)
            {
                this.SetActivePage(0);
            }
        }

        private WizardPage FindPage(string name)
        {
            foreach (WizardPage page in this.Pages)
            {
                if (page.Name == name)
                {
                    return page;
                }
            }

            throw new ArgumentException("The wizard has no page named " + name, nameof(name));
        }

        private IEnumerable<Button> ButtonsOf(WizardButtons buttons)
        {
            if ((buttons & WizardButtons.Back) != 0)
            {
                yield return this.backButton;
            }

            if ((buttons & WizardButtons.Next) != 0)
            {
                yield return this.nextButton;
            }

            if ((buttons & WizardButtons.Finish) != 0)
            {
                yield return this.finishButton;
            }

            if ((buttons & WizardButtons.Cancel) != 0)
            {
                yield return this.cancelButton;
            }
        }
    }
}
