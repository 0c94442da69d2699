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

    /// <summary>
    /// Initializes a new instance of the <see cref="ControlItem"/> class.
    /// </summary>
    /// <param name="parameterId">The parameter (without the device's offset) that holds the control</param>
    /// <param name="name">The name of the control</param>
    /// <param name="productId">The product (generation) of the device</param>
    /// <param name="bitIndex">The bit of the parameter's value that is the control, or -1 for the whole value</param>
    public ControlItem(int parameterId, string name, int productId, int bitIndex)
    {
        this.parameterId = parameterId;
        this.name = name;
        this.productId = productId;
        this.bitIndex = bitIndex;
        this.labelText = name;
    }

    /// <summary>
    /// Gets the parameter that holds the control
    /// </summary>
    public int ParameterId => this.parameterId;

    /// <summary>
    /// Gets the name of the control
    /// </summary>
    public string Name => this.name;

    /// <summary>
    /// Gets a value indicating whether the control is on
    /// </summary>
    public bool Value => this.value;

    /// <summary>
    /// Gets a value indicating whether the device has sent the control's value
    /// </summary>
    public bool Enabled => this.enabled;

    /// <summary>
    /// Gets the state: on or off
    /// </summary>
    public int State => this.value ? StateOn : StateOff;

    /// <summary>
    /// Takes a new value of the control's parameter.
    /// </summary>
    /// <param name="rawValue">The parameter's value</param>
    /// <returns>True when the control changed</returns>
    public bool Update(long rawValue)
    {
        bool newValue = this.bitIndex < 0 ? rawValue != 0 : ((rawValue >> this.bitIndex) & 1) != 0;
        bool changed = newValue != this.value || !this.enabled;
        this.value = newValue;
        this.enabled = true;
        this.lastUpdated = DateTime.Now;
        this.count++;
        this.CountChanged?.Invoke(this, new CountEventArgs(this.count));
        if (changed)
        {
            this.ValueChanged?.Invoke(this, new ValueEventArgs(newValue));
            this.StateChanged?.Invoke(this, EventArgs.Empty);
        }

        return changed;
    }
}
