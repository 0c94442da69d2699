namespace Selronex.Toolkit.Wizard.Ui
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// One page of a <see cref="WizardSheet"/>. The sheet raises the page's events; the page sets
    /// the sheet's buttons.
    /// </summary>
    public class WizardPage : UserControl
    {
        /// <summary>Raised each time the page becomes the active page.</summary>
        public event CancelEventHandler SetActive;

        /// <summary>Raised when Next is pressed on this page.</summary>
        public event EventHandler<WizardPageEventArgs> WizardNext;

        /// <summary>Raised when Back is pressed on this page.</summary>
        public event EventHandler<WizardPageEventArgs> WizardBack;

        /// <summary>Raised when Finish is pressed on this page; Cancel keeps the wizard where it is.</summary>
        public event CancelEventHandler WizardFinish;

        /// <summary>Raised when Cancel is pressed on this page; Cancel keeps the wizard where it is.</summary>
        public event CancelEventHandler WizardCancelled;

        public virtual void OnSetActive(CancelEventArgs e)
        {
            this.SetActive?.Invoke(this, e);
        }

        public virtual void OnWizardNext(WizardPageEventArgs e)
        {
            this.WizardNext?.Invoke(this, e);
        }

        public virtual void OnWizardBack(WizardPageEventArgs e)
        {
            this.WizardBack?.Invoke(this, e);
        }

        public virtual void OnWizardFinish(CancelEventArgs e)
        {
            this.WizardFinish?.Invoke(this, e);
        }

        public virtual void OnWizardCancel(CancelEventArgs e)
        {
            this.WizardCancelled?.Invoke(this, e);
        }

        /// <summary>Gets the sheet that holds this page, or null before it is shown.</summary>
        protected WizardSheet GetWizard()
        {
            Control parent = this.Parent;
            while (parent != null && !(parent is WizardSheet))
            {
                parent = parent.Parent;
            }

            return (WizardSheet)parent;
        }

        /// <summary>Turns on the given buttons of the sheet and turns the others off.</summary>
        protected void SetWizardButtons(WizardButtons buttons)
        {
            this.GetWizard()?.SetWizardButtons(buttons);
        }

        /// <summary>Sets the text of one of the sheet's buttons.</summary>
        protected void SetWizardButtonsText(WizardButtons button, string text)
        {
            this.GetWizard()?.SetWizardButtonsText(button, text);
        }

        protected void EnableCancelButton(bool enable)
        {
            this.GetWizard()?.EnableCancelButton(enable);
        }

        /// <summary>Acts as if the user had pressed the button.</summary>
        protected void PressButton(WizardButtons button)
        {
            this.GetWizard()?.PressButton(button);
        }
    }
}
