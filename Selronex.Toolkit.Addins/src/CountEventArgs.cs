using System;

/// <summary>
/// Event arguments carrying a count
/// </summary>
internal sealed class CountEventArgs : EventArgs
{
    /// <summary>
    /// The count
    /// </summary>
    private int count;

    /// <summary>
    /// Initializes a new instance of the <see cref="CountEventArgs"/> class.
    /// </summary>
    internal CountEventArgs(int count)
    {
        this.count = count;
    }

    /// <summary>
    /// Gets the count
    /// </summary>
    internal int Count
    {
        get
        {
            return this.count;
        }
    }
}
