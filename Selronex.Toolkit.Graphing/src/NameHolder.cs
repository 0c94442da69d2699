/// <summary>
/// Holds one string, set at construction and read or replaced through Value.
/// </summary>
internal sealed class NameHolder
{
    private string text;

    public string Value
    {
        get
        {
            return this.text;
        }
        set
        {
            this.text = value;
        }
    }

    public NameHolder(string text)
    {
        this.text = text;
    }
}
