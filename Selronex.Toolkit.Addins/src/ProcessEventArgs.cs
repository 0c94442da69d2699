using System;

/// <summary>
/// Event arguments carrying a set of process controls
/// </summary>
internal sealed class ProcessEventArgs : EventArgs
{
    /// <summary>
    /// The process controls
    /// </summary>
    private ProcessControls process;

    /// <summary>
    /// Initializes a new instance of the <see cref="ProcessEventArgs"/> class.
    /// </summary>
    internal ProcessEventArgs(ProcessControls process)
    {
        this.process = process;
    }

    /// <summary>
    /// Gets the process controls
    /// </summary>
    internal ProcessControls Process
    {
        get
        {
            return this.process;
        }
    }
}
