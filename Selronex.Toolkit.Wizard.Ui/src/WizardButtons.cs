namespace Selronex.Toolkit.Wizard.Ui
{
    using System;

    /// <summary>
    /// The buttons of a wizard sheet that a page turns on. Previous, NoButton, BackButton and
    /// NextButton are other names the pages use for the same buttons.
    /// </summary>
    [Flags]
    public enum WizardButtons
    {
        None = 0,
        Back = 1,
        Next = 2,
        Finish = 4,
        Cancel = 8,
        Previous = Back,
        NoButton = None,
        BackButton = Back,
        NextButton = Next,
    }
}
