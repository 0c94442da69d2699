/// <summary>
/// Holds one mutable name string, set from the constructor's filename.
/// </summary>
internal sealed class NameHolder
{
    private string name;

    public string Name { get => name; set => name = value; }
    public NameHolder(string filename) { name = filename; }
}
