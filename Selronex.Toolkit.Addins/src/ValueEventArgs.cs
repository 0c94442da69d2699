using System;

/// <summary>
/// Event arguments carrying the value of a control item
/// </summary>
internal sealed class ValueEventArgs : EventArgs
{
    /// <summary>
    /// The value
    /// </summary>
    private bool value;

    /// <summary>
    /// Initializes a new instance of the <see cref="ValueEventArgs"/> class.
    /// </summary>
    internal ValueEventArgs(bool value)
    {
        this.value = value;
    }

    /// <summary>
    /// Gets the value
    /// </summary>
    internal bool Value
    {
        get
        {
            return this.value;
        }
    }
}
