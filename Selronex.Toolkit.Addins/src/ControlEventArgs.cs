using System;

/// <summary>
/// Event arguments carrying a control item
/// </summary>
internal sealed class ControlEventArgs : EventArgs
{
    /// <summary>
    /// The control item
    /// </summary>
    private ControlItem control;

    /// <summary>
    /// Initializes a new instance of the <see cref="ControlEventArgs"/> class.
    /// </summary>
    internal ControlEventArgs(ControlItem control)
    {
        this.control = control;
    }

    /// <summary>
    /// Gets the control item
    /// </summary>
    public ControlItem Control
    {
        get
        {
            return this.control;
        }
    }
}
