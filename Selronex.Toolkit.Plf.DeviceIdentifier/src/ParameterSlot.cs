/// <summary>
/// Encapsulates the position of a parameter polled and awaiting a response
/// </summary>
internal sealed class ParameterSlot
{
    private int slotIndex;
    private int offset;
    private int size;
    /// <summary>
    /// Gets the index of the slot
    /// </summary>
    public int SlotIndex
    {
        get { return slotIndex; }
    }
    /// <summary>
    /// Gets the offset of the slot
    /// </summary>
    public int Offset
    {
        get { return offset; }
    }
    /// <summary>
    /// Gets the size of the slot
    /// </summary>
    public int Size
    {
        get { return size; }
    }
}
