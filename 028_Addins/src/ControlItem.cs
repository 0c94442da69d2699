using System;

/// <summary>
/// Holds the state of a single pump control
/// </summary>
internal class ControlItem
{
    private const int StateOff = 0;
    private const int StateOn = 1;
    private const int StateWarning = 3;
    private const int StateAlarm = 4;

    private readonly int parameterId;
    private readonly string name;
    private readonly int productId;
    private readonly int bitIndex;
    private bool value;
    private bool enabled;
    private DateTime lastUpdated;
    private int count;

    /// <summary>
    /// The unit text
    /// </summary>
    protected string unitText;

    /// <summary>
    /// The label text
    /// </summary>
    protected string labelText;

    /// <summary>
    /// Event raised when the value changes
    /// </summary>
    public event EventHandler<ValueEventArgs> ValueChanged;

    /// <summary>
    /// Event raised when the count changes
    /// </summary>
    public event EventHandler<CountEventArgs> CountChanged;

    /// <summary>
    /// Event raised when the state changes
    /// </summary>
    public event EventHandler<EventArgs> StateChanged;
}
